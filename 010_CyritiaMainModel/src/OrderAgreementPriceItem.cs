/*
 * Copies one data row into this object, reading OFF_Id, OAI_OAG_Id and OAI_PCC_Id on every call
 * and the code, the export and match flags and the default flag only when OAI_Id is not DBNull.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementPriceItem : ModelBase {
        public int      OAI_OAG_Id { get; set; }
        public int      OAI_PCC_Id { get; set; }
        public string   OAI_PCC_Code { get; set; }
        public string   OAI_Code { get; set; }
        public bool     OAI_NoExport { get; set; }
        public bool     OAI_ExportNew { get; set; }
        public bool     OAI_ExportUpdate { get; set; }
        public bool     OAI_ExportImported { get; set; }
        public bool     OAI_MatchCode { get; set; }
        /// <summary>
        /// Forwards to the inherited IsDefault, so both names read and write one value.
        /// </summary>
        public bool     OAI_Default { get { return IsDefault; } set { IsDefault = value; } }

        public OrderAgreementPriceItem() : base() {
            OAI_Code = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            OAI_OAG_Id = (int)dr["OAI_OAG_Id"];
            OAI_PCC_Id = (int)dr["OAI_PCC_Id"];
            // With a DBNull OAI_Id none of these seven fields is written, so each keeps its
            // current value: an empty code and the type defaults on a new instance.
            if (dr["OAI_Id"] != DBNull.Value) {
                OAI_Code = Util.CheckForNullString(dr["OAI_Code"]);
                OAI_NoExport = Util.CheckForNullBool(dr["OAI_NoExport"]);
                OAI_ExportNew = Util.CheckForNullBool(dr["OAI_ExportNew"]);
                OAI_ExportUpdate = Util.CheckForNullBool(dr["OAI_ExportUpdate"]);
                OAI_ExportImported = Util.CheckForNullBool(dr["OAI_ExportImported"]);
                OAI_MatchCode = Util.CheckForNullBool(dr["OAI_MatchCode"]);
                OAI_Default = Util.CheckForNullBool(dr["OAI_Default"]);
            }
        }
    }
}
