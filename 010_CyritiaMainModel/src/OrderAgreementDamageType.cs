/*
 * Copies one data row into this object; OFF_Id and OAM_OAG_Id use direct casts, while OAM_DAT_Id
 * goes through Util.CheckForNullInteger instead.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementDamageType : ModelBase {
        public int      OAM_OAG_Id { get; set; }
        public int      OAM_DAT_Id { get; set; }
        public string   OAM_Code { get; set; }
        public bool     OAM_NoExport { get; set; }
        public bool     OAM_Default { get { return IsDefault; } set { IsDefault = value; } }

        public OrderAgreementDamageType() : base() {
            OAM_Code = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            OAM_OAG_Id = (int)dr["OAM_OAG_Id"];
            OAM_DAT_Id = Util.CheckForNullInteger(dr["OAM_DAT_Id"]);
            // Only when OAM_Id is not DBNull are the code, default and NoExport columns read;
            // otherwise these fields keep their current values, which on a new instance are an
            // empty code and the type defaults.
            if (dr["OAM_Id"] != DBNull.Value) {
                OAM_Code = Util.CheckForNullString(dr["OAM_Code"]);
                OAM_Default = Util.CheckForNullBool(dr["OAM_Default"]);
                OAM_NoExport = Util.CheckForNullBool(dr["OAM_NoExport"]);
            }
        }
    }
}
