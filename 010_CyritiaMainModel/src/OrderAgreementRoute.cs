/*
 * Copies one data row into this object; ORO_Id and ORO_ROU_Id go through Util.CheckForNullInteger,
 * and the code and default flag are read only when the stored ORO_Id is nonzero.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementRoute : ModelBase {
        public int      ORO_Id { get; set; }
        public int      ORO_OAG_Id { get; set; }
        public int      ORO_ROU_Id { get; set; }
        public string   ORO_Code { get; set; }
        public bool     ORO_Default { get { return IsDefault; } set { IsDefault = value; } }

        public OrderAgreementRoute() : base() {
            ORO_Code = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            // Must be assigned before the test below, which checks this value rather than the
            // column for DBNull.
            ORO_Id = Util.CheckForNullInteger(dr["ORO_Id"]);
            ORO_OAG_Id = (int)dr["ORO_OAG_Id"];
            ORO_ROU_Id = Util.CheckForNullInteger(dr["ORO_ROU_Id"]);
            // A row whose id reads as 0 leaves the code and default flag unchanged.
            if (ORO_Id != 0) {
                ORO_Code = Util.CheckForNullString(dr["ORO_Code"]);
                ORO_Default = Util.CheckForNullBool(dr["ORO_Default"]);
            }
        }
    }
}
