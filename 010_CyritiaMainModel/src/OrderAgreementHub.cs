/*
 * Copies one data row into this object, reading OFF_Id and OAH_HUB_Id on every call and the code
 * and default flag only when OAH_Id is not DBNull.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementHub : ModelBase {
        public int      OAH_OAG_Id { get; set; }
        public int      OAH_HUB_Id { get; set; }
        public string   OAH_Code { get; set; }
        public bool     OAH_Default { get { return IsDefault; } set { IsDefault = value; } }

        public OrderAgreementHub() : base() {
            OAH_Code = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            OAH_HUB_Id = (int)dr["OAH_HUB_Id"];
            // For example, on a new instance a row with OAH_HUB_Id 5 and DBNull OAH_Id yields
            // OAH_HUB_Id 5 and an empty OAH_Code.
            if (dr["OAH_Id"] != DBNull.Value) {
                OAH_Code = Util.CheckForNullString(dr["OAH_Code"]);
                OAH_Default = Util.CheckForNullBool(dr["OAH_Default"]);
            }
        }
    }
}
