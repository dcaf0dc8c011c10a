/*
 * Copies one data row into this object, reading OFF_Id and OAO_DEO_Id on every call and the code
 * and default flag only when OAO_Id is not DBNull.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementDeliveryOption : ModelBase {
        public int      OAO_OAG_Id { get; set; }
        public int      OAO_DEO_Id { get; set; }
        public string   OAO_Code { get; set; }
        public bool     OAO_Default { get { return IsDefault; } set { IsDefault = value; } }

        public OrderAgreementDeliveryOption() : base() {
            OAO_Code = "";
        }

        public void Load(DataRow dr) {
            // Direct casts: a DBNull in either column throws InvalidCastException rather than
            // yielding 0.
            OFF_Id = (int)dr["OFF_Id"];
            OAO_DEO_Id = (int)dr["OAO_DEO_Id"];
            if (dr["OAO_Id"] != DBNull.Value) {
                OAO_Code = Util.CheckForNullString(dr["OAO_Code"]);
                OAO_Default = Util.CheckForNullBool(dr["OAO_Default"]);
            }
        }
    }
}
