/*
 * Copies one data row into this object; OAS_Id is read first and, when nonzero, the code, NoExport
 * and default columns follow the always-read OFF_Id, OAS_OAG_Id and OAS_PST_Id.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementServiceType : ModelBase {
        public int      OAS_Id { get; set; }
        public int      OAS_OAG_Id { get; set; }
        public int      OAS_PST_Id { get; set; }
        public string   OAS_Code { get; set; }
        public bool     OAS_NoExport { get; set; }
        public bool     OAS_Default { get { return IsDefault; } set { IsDefault = value; } }

        public OrderAgreementServiceType() : base() {
            OAS_Code = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            // Must run before the test below, which checks this stored value instead of testing
            // the column for DBNull.
            OAS_Id = Util.CheckForNullInteger(dr["OAS_Id"]);
            OAS_OAG_Id = (int)dr["OAS_OAG_Id"];
            OAS_PST_Id = (int)dr["OAS_PST_Id"];
            // For example, with OAS_Id 0 on a new instance only OFF_Id and the two key ids change,
            // and OAS_Code stays empty.
            if (OAS_Id != 0) {
                OAS_Code = Util.CheckForNullString(dr["OAS_Code"]);
                OAS_NoExport = Util.CheckForNullBool(dr["OAS_NoExport"]);
                OAS_Default = Util.CheckForNullBool(dr["OAS_Default"]);
            }
        }
    }
}
