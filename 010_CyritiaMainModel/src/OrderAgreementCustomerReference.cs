/*
 * Copies one data row into this object, reading OFF_Id and OCE_CRE_Id on every call and the code
 * and default flag only when OCE_Id is not DBNull.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementCustomerReference : ModelBase {
        public int      OCE_OAG_Id { get; set; }
        public int      OCE_CRE_Id { get; set; }
        public string   OCE_Code { get; set; }
        /// <summary>
        /// Backed by the inherited IsDefault, so setting either name changes both.
        /// </summary>
        public bool     OCE_Default { get { return IsDefault; } set { IsDefault = value; } }

        public OrderAgreementCustomerReference() : base() {
            OCE_Code = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            OCE_CRE_Id = (int)dr["OCE_CRE_Id"];
            if (dr["OCE_Id"] != DBNull.Value) {
                OCE_Code = Util.CheckForNullString(dr["OCE_Code"]);
                OCE_Default = Util.CheckForNullBool(dr["OCE_Default"]);
            }
        }
    }
}
