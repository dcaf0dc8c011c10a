/*
 * Copies one data row into this object; OAV_Id is read first and, when nonzero, the code and
 * default flag follow the always-read OFF_Id, OAV_OAG_Id and OAV_PVT_Id.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementVehicleType : ModelBase {
        public int      OAV_Id { get; set; }
        public int      OAV_OAG_Id { get; set; }
        public int      OAV_PVT_Id { get; set; }
        public string   OAV_Code { get; set; }
        public bool     OAV_Default { get { return IsDefault; } set { IsDefault = value; } }

        public OrderAgreementVehicleType() : base() {
            OAV_Code = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            // Must be assigned before the test below, which checks this value rather than the
            // column for DBNull.
            OAV_Id = Util.CheckForNullInteger(dr["OAV_Id"]);
            OAV_OAG_Id = (int)dr["OAV_OAG_Id"];
            OAV_PVT_Id = (int)dr["OAV_PVT_Id"];
            // For example, with OAV_Id 0 on a new instance OAV_Code stays empty.
            if (OAV_Id != 0) {
                OAV_Code = Util.CheckForNullString(dr["OAV_Code"]);
                OAV_Default = Util.CheckForNullBool(dr["OAV_Default"]);
            }
        }
    }
}
