/*
 * Copies one data row into this object; OAT_Id is read first and, when nonzero, the code, three
 * export or import flags and the default flag follow the always-read OFF_Id, OAT_OAG_Id and
 * OAT_STS_Id.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementStatus : ModelBase {
        public int      OAT_Id { get; set; }
        public int      OAT_OAG_Id { get; set; }
        public int      OAT_STS_Id { get; set; }
        public string   OAT_Code { get; set; }
        public bool     OAT_NoExport { get; set; }
        public bool     OAT_NoImport { get; set; }
        public bool     OAT_OnlyExportOrderStatus { get; set; }
        /// <summary>
        /// Forwards to the inherited IsDefault, so both names share one value.
        /// </summary>
        public bool     OAT_Default { get { return IsDefault; } set { IsDefault = value; } }

        public OrderAgreementStatus() : base() {
            OAT_Code = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            // Must be assigned before the test below, which checks this value rather than the
            // column for DBNull.
            OAT_Id = Util.CheckForNullInteger(dr["OAT_Id"]);
            OAT_OAG_Id = (int)dr["OAT_OAG_Id"];
            OAT_STS_Id = (int)dr["OAT_STS_Id"];
            // A row whose id reads as 0 leaves all five fields below unchanged; on a reused
            // instance they keep values from the previous row.
            if (OAT_Id != 0) {
                OAT_Code = Util.CheckForNullString(dr["OAT_Code"]);
                OAT_NoExport = Util.CheckForNullBool(dr["OAT_NoExport"]);
                OAT_NoImport = Util.CheckForNullBool(dr["OAT_NoImport"]);
                OAT_OnlyExportOrderStatus = Util.CheckForNullBool(dr["OAT_OnlyExportOrderStatus"]);
                OAT_Default = Util.CheckForNullBool(dr["OAT_Default"]);
            }
        }
    }
}
