/*
 * Copies one data row into this object, reading OFF_Id and OAN_NOT_Id on every call and the two
 * report ids, code and default flag only when OAN_Id is not DBNull.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementNotificationType : ModelBase {
        public int      OAN_OAG_Id { get; set; }
        public int      OAN_NOT_Id { get; set; }
        public int      OAN_REP_Id_FreightBill { get; set; }
        public int      OAN_REP_Id_PackageLabel { get; set; }
        public string   OAN_Code { get; set; }
        public bool     OAN_Default { get { return IsDefault; } set { IsDefault = value; } }

        public OrderAgreementNotificationType() : base() {
            OAN_Code = "";
            // Both ids start at 0, so a row with DBNull OAN_Id leaves them at 0 on a new instance.
            OAN_REP_Id_FreightBill = 0;
            OAN_REP_Id_PackageLabel = 0;
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            OAN_NOT_Id = (int)dr["OAN_NOT_Id"];
            if (dr["OAN_Id"] != DBNull.Value) {
                // The two ids go through Util.CheckForNullInteger rather than a direct cast,
                // unlike OAN_NOT_Id above.
                OAN_REP_Id_FreightBill = Util.CheckForNullInteger(dr["OAN_REP_Id_FreightBill"]);
                OAN_REP_Id_PackageLabel = Util.CheckForNullInteger(dr["OAN_REP_Id_PackageLabel"]);
                OAN_Code = Util.CheckForNullString(dr["OAN_Code"]);
                OAN_Default = Util.CheckForNullBool(dr["OAN_Default"]);
            }
        }
    }
}
