/*
 * Copies one data row into this object: OFF_Id and OAL_OAG_Id by direct cast, OAL_MAS_Id through
 * Util.CheckForNullInteger, and the code and default flag only when OAL_Id is not DBNull.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementMaterialSite : ModelBase {
        public int      OAL_OAG_Id { get; set; }
        public int      OAL_MAS_Id { get; set; }
        public string   OAL_Code { get; set; }
        public bool     OAL_Default { get { return IsDefault; } set { IsDefault = value; } }

        public OrderAgreementMaterialSite() : base() {
            OAL_Code = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            // A DBNull here throws InvalidCastException, so the row must always carry OAL_OAG_Id.
            OAL_OAG_Id = (int)dr["OAL_OAG_Id"];
            OAL_MAS_Id = Util.CheckForNullInteger(dr["OAL_MAS_Id"]);
            if (dr["OAL_Id"] != DBNull.Value) {
                OAL_Code = Util.CheckForNullString(dr["OAL_Code"]);
                OAL_Default = Util.CheckForNullBool(dr["OAL_Default"]);
            }
        }
    }
}
