/*
 * Copies one data row into this object, reading OFF_Id and OAE_PET_Id on every call and the code
 * and default flag only when OAE_Id is not DBNull.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementExpenseType : ModelBase {
        public int      OAE_OAG_Id { get; set; }
        public int      OAE_PET_Id { get; set; }
        public string   OAE_Code { get; set; }
        public bool     OAE_Default { get { return IsDefault; } set { IsDefault = value; } }

        /// <summary>
        /// Starting the code as an empty string keeps it non-null when Load skips the code column.
        /// </summary>
        public OrderAgreementExpenseType() : base() {
            OAE_Code = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            OAE_PET_Id = (int)dr["OAE_PET_Id"];
            if (dr["OAE_Id"] != DBNull.Value) {
                OAE_Code = Util.CheckForNullString(dr["OAE_Code"]);
                OAE_Default = Util.CheckForNullBool(dr["OAE_Default"]);
            }
        }
    }
}
