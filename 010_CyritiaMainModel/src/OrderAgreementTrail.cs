/*
 * Copies one data row into this object, reading OFF_Id, OAU_OAG_Id and OAU_TRA_Id on every call
 * and the code and default flag only when OAU_Id is not DBNull.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementTrail : ModelBase {
        public int      OAU_OAG_Id { get; set; }
        public int      OAU_TRA_Id { get; set; }
        public string   OAU_Code { get; set; }
        public bool     OAU_Default { get { return IsDefault; } set { IsDefault = value; } }

        /// <summary>
        /// The code starts empty so it stays non-null when Load skips it.
        /// </summary>
        public OrderAgreementTrail() : base() {
            OAU_Code = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            OAU_OAG_Id = (int)dr["OAU_OAG_Id"];
            OAU_TRA_Id = (int)dr["OAU_TRA_Id"];
            if (dr["OAU_Id"] != DBNull.Value) {
                OAU_Code = Util.CheckForNullString(dr["OAU_Code"]);
                OAU_Default = Util.CheckForNullBool(dr["OAU_Default"]);
            }
        }
    }
}
