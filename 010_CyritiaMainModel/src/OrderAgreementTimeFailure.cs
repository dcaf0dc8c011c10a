/*
 * Copies one data row into this object, reading OFF_Id, OTF_OAG_Id and OTF_TFR_Id on every call
 * and the code and default flag only when OTF_Id is not DBNull.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementTimeFailure : ModelBase {
        public int      OTF_OAG_Id { get; set; }
        public int      OTF_TFR_Id { get; set; }
        public string   OTF_Code { get; set; }
        public bool     OTF_Default { get { return IsDefault; } set { IsDefault = value; } }

        public OrderAgreementTimeFailure() : base() {
            OTF_Code = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            // Direct casts: a DBNull in these columns throws InvalidCastException.
            OTF_OAG_Id = (int)dr["OTF_OAG_Id"];
            OTF_TFR_Id = (int)dr["OTF_TFR_Id"];
            if (dr["OTF_Id"] != DBNull.Value) {
                OTF_Code = Util.CheckForNullString(dr["OTF_Code"]);
                OTF_Default = Util.CheckForNullBool(dr["OTF_Default"]);
            }
        }
    }
}
