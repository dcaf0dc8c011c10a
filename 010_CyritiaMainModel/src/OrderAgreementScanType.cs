/*
 * Copies one data row into this object; OAY_Id decides, by being nonzero, whether OAY_OAG_Id and
 * the three flags are read, and it also sets Use.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementScanType : ModelBase {
        public int  OAY_Id { get; set; }
        public int  OAY_OAG_Id { get; set; }
        public int  OAY_PSY_Id { get; set; }
        public bool OAY_HubOnly { get; set; }
        public bool OAY_NoHubOnly { get; set; }
        public bool OAY_NoExport { get; set; }
        public bool Use { get; set; }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            OAY_Id = Util.CheckForNullInteger(dr["OAY_Id"]);
            OAY_PSY_Id = (int)dr["OAY_PSY_Id"];
            // On a zero id even OAY_OAG_Id is skipped, so it stays at its current value.
            if (OAY_Id != 0) {
                OAY_OAG_Id = Util.CheckForNullInteger(dr["OAY_OAG_Id"]);
                OAY_HubOnly = Util.CheckForNullBool(dr["OAY_HubOnly"]);
                OAY_NoHubOnly = Util.CheckForNullBool(dr["OAY_NoHubOnly"]);
                OAY_NoExport = Util.CheckForNullBool(dr["OAY_NoExport"]);
            }
            // Set after the branch on every call, so Use is true exactly when the fields above
            // were read from this row.
            Use = OAY_Id != 0;
        }
    }
}
