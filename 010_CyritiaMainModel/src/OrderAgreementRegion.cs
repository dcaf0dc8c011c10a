/*
 * Copies one data row into this object, reading OFF_Id, OAR_OAG_Id and OAR_REG_Id on every call
 * and the code and default flag only when OAR_Id is not DBNull.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementRegion : ModelBase {
        public int     OAR_OAG_Id { get; set; }
        public int     OAR_REG_Id { get; set; }
        public string  OAR_Code { get; set; }
        /// <summary>
        /// Forwards to the inherited IsDefault, so setting either name changes both.
        /// </summary>
        public bool    OAR_Default { get { return IsDefault; } set { IsDefault = value; } }

        public OrderAgreementRegion() : base() {
            OAR_Code = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            OAR_OAG_Id = (int)dr["OAR_OAG_Id"];
            OAR_REG_Id = (int)dr["OAR_REG_Id"];
            if (dr["OAR_Id"] != DBNull.Value) {
                OAR_Code = Util.CheckForNullString(dr["OAR_Code"]);
                OAR_Default = Util.CheckForNullBool(dr["OAR_Default"]);
            }
        }
    }
}
