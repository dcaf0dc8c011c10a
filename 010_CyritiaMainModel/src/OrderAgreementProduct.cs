/*
 * Copies one data row into this object, reading OFF_Id, OAP_OAG_Id and OAP_PRO_Id on every call
 * and the code and default flag only when OAP_Id is not DBNull.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementProduct : ModelBase {
        public int      OAP_OAG_Id { get; set; }
        public int      OAP_PRO_Id { get; set; }
        public string   OAP_Code { get; set; }
        public bool     OAP_Default { get { return IsDefault; } set { IsDefault = value; } }

        public OrderAgreementProduct() : base() {
            OAP_Code = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            // Direct casts: a DBNull in these columns throws InvalidCastException.
            OAP_OAG_Id = (int)dr["OAP_OAG_Id"];
            OAP_PRO_Id = (int)dr["OAP_PRO_Id"];
            if (dr["OAP_Id"] != DBNull.Value) {
                OAP_Code = Util.CheckForNullString(dr["OAP_Code"]);
                OAP_Default = Util.CheckForNullBool(dr["OAP_Default"]);
            }
        }
    }
}
