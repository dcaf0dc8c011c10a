/*
 * Copies one data row into this object, reading OFF_Id and OLI_LIT_Id on every call and OLI_Code
 * only when OLI_Id is not DBNull; it carries no default flag.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementLooseItemType : ModelBase {
        public int      OLI_OAG_Id { get; set; }
        public int      OLI_LIT_Id { get; set; }
        public string   OLI_Code { get; set; }

        public OrderAgreementLooseItemType() : base() {
            OLI_Code = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            OLI_LIT_Id = (int)dr["OLI_LIT_Id"];
            // Skipped for a DBNull OLI_Id, leaving the empty code set by the constructor.
            if (dr["OLI_Id"] != DBNull.Value) {
                OLI_Code = Util.CheckForNullString(dr["OLI_Code"]);
            }
        }
    }
}
