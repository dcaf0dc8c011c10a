/*
 * Copies one data row into this object: Load always reads OFF_Id and OAA_PAT_Id, and reads the
 * remaining columns only when OAA_Id is not DBNull.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementAddServiceType : ModelBase {
        public int      OAA_OAG_Id { get; set; }
        public int      OAA_PAT_Id { get; set; }
        public string   OAA_Code { get; set; }
        public bool     OAA_Default { get { return IsDefault; } set { IsDefault = value; } }

        public OrderAgreementAddServiceType() : base() {
            OAA_Code = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            OAA_PAT_Id = (int)dr["OAA_PAT_Id"];
            if (dr["OAA_Id"] != DBNull.Value) {
                // Unlike the key columns above, OAA_OAG_Id is read only for a row whose OAA_Id is
                // set, so on a new instance it otherwise stays 0.
                OAA_OAG_Id = (int)dr["OAA_OAG_Id"];
                OAA_Code = Util.CheckForNullString(dr["OAA_Code"]);
                OAA_Default = Util.CheckForNullBool(dr["OAA_Default"]);
            }
        }
    }
}
