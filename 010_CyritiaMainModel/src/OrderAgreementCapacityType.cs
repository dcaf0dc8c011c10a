/*
 * Copies one data row into this object, reading OFF_Id and OAC_CAT_Id on every call and the code
 * and default flag only when OAC_Id is not DBNull.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementCapacityType : ModelBase {
        public int      OAC_OAG_Id { get; set; }
        public int      OAC_CAT_Id { get; set; }
        public string   OAC_Code { get; set; }
        public bool     OAC_Default { get { return IsDefault; } set { IsDefault = value; } }

        public OrderAgreementCapacityType() : base() {
            OAC_Code = "";
        }

        public void Load(DataRow dr) {
            // Direct casts: a DBNull in either column throws InvalidCastException, so every row
            // must fill both.
            OFF_Id = (int)dr["OFF_Id"];
            OAC_CAT_Id = (int)dr["OAC_CAT_Id"];
            if (dr["OAC_Id"] != DBNull.Value) {
                OAC_Code = Util.CheckForNullString(dr["OAC_Code"]);
                OAC_Default = Util.CheckForNullBool(dr["OAC_Default"]);
            }
        }
    }
}
