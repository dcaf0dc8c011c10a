/*
 * Copies one data row into this object, reading OFF_Id and OCN_CNT_Id on every call and the code
 * and default flag only when OCN_Id is not DBNull.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementConsignmentType : ModelBase {
        public int      OCN_OAG_Id { get; set; }
        public int      OCN_CNT_Id { get; set; }
        public string   OCN_Code { get; set; }
        public bool     OCN_Default { get { return IsDefault; } set { IsDefault = value; } }

        /// <summary>
        /// The code starts empty, not null, so a row with DBNull OCN_Id still leaves a non-null
        /// OCN_Code.
        /// </summary>
        public OrderAgreementConsignmentType() : base() {
            OCN_Code = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            OCN_CNT_Id = (int)dr["OCN_CNT_Id"];
            if (dr["OCN_Id"] != DBNull.Value) {
                OCN_Code = Util.CheckForNullString(dr["OCN_Code"]);
                OCN_Default = Util.CheckForNullBool(dr["OCN_Default"]);
            }
        }
    }
}
