/*
 * Copies one data row into this object, reading OFF_Id and both key ids on every call and
 * ORN_STS_Id and ORN_NoExport only when ORN_Id is not DBNull.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementResponseType : ModelBase {
        public int     ORN_OAG_Id { get; set; }
        public int     ORN_ERT_Id { get; set; }
        public int     ORN_STS_Id { get; set; }
        public bool    ORN_NoExport { get; set; }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            ORN_OAG_Id = (int)dr["ORN_OAG_Id"];
            ORN_ERT_Id = (int)dr["ORN_ERT_Id"];
            if (dr["ORN_Id"] != DBNull.Value) {
                // Read through Util.CheckForNullInteger instead of a direct cast, unlike the ids
                // above.
                ORN_STS_Id = Util.CheckForNullInteger(dr["ORN_STS_Id"]);
                ORN_NoExport = Util.CheckForNullBool(dr["ORN_NoExport"]);
            }
        }
    }
}
