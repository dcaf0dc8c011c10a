/*
 * Copies one data row into this object: OFF_Id, both key ids and OMT_SendResponse are read on
 * every call, while OMT_Export and OMT_NoImport are read only when OMT_Id is not DBNull.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementMessageType : ModelBase {
        public int  OMT_OAG_Id { get; set; }
        public int  OMT_EMT_Id { get; set; }
        public bool OMT_Export { get; set; }
        public bool OMT_NoImport { get; set; }
        public bool OMT_SendResponse { get; set; }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            OMT_OAG_Id = (int)dr["OMT_OAG_Id"];
            OMT_EMT_Id = (int)dr["OMT_EMT_Id"];
            // Read before the DBNull test, so this flag comes from every row, whether or not
            // OMT_Id is set.
            OMT_SendResponse = Util.CheckForNullBool(dr["OMT_SendResponse"]);
            if (dr["OMT_Id"] != DBNull.Value) {
                OMT_Export = Util.CheckForNullBool(dr["OMT_Export"]);
                OMT_NoImport = Util.CheckForNullBool(dr["OMT_NoImport"]);
            }
        }
    }
}
