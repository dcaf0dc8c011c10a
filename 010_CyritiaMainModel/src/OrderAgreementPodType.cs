/*
 * Copies one data row into this object; OAD_Id is read first and decides, by being nonzero,
 * whether the other id, text and flag columns are read after the always-read OFF_Id, OAD_OAG_Id
 * and OAD_POT_Id.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model {
    public class OrderAgreementPodType : ModelBase {
        public int      OAD_Id { get; set; }
        public int      OAD_OAG_Id { get; set; }
        public int      OAD_POT_Id { get; set; }
        public int      OAD_STS_Id_NoImport { get; set; }
        public int      OAD_ECF_Id { get; set; }
        public int      OAD_REP_Id { get; set; }
        public int      OAD_POT_Id_PartialPackages { get; set; }
        public string   OAD_Code { get; set; }
        public string   OAD_SubCode { get; set; }
        public string   OAD_Descr { get; set; }
        public bool     OAD_NoExport { get; set; }
        public bool     OAD_CreateUnknownPackagePod { get; set; }
        /// <summary>
        /// Forwards to the inherited IsDefault, so both names share one value.
        /// </summary>
        public bool     OAD_Default { get { return IsDefault; } set { IsDefault = value; } }

        /// <summary>
        /// The three text fields start empty so they are never null when Load skips them.
        /// </summary>
        public OrderAgreementPodType() : base() {
            OAD_Code = "";
            OAD_SubCode = "";
            OAD_Descr = "";
        }

        public void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            // Must run before the test below, which checks this stored value instead of checking
            // the column for DBNull; a row whose id reads as 0 counts as having no record of its
            // own.
            OAD_Id = Util.CheckForNullInteger(dr["OAD_Id"]);
            OAD_OAG_Id = (int)dr["OAD_OAG_Id"];
            OAD_POT_Id = (int)dr["OAD_POT_Id"];
            // For example, with OAD_Id 0 only OFF_Id, OAD_OAG_Id and OAD_POT_Id change; a reused
            // instance keeps its earlier code, flags and ids.
            if (OAD_Id != 0) {
                OAD_STS_Id_NoImport = Util.CheckForNullInteger(dr["OAD_STS_Id_NoImport"]);
                OAD_ECF_Id = Util.CheckForNullInteger(dr["OAD_ECF_Id"]);
                OAD_REP_Id = Util.CheckForNullInteger(dr["OAD_REP_Id"]);
                OAD_POT_Id_PartialPackages = Util.CheckForNullInteger(dr["OAD_POT_Id_PartialPackages"]);
                OAD_Code = Util.CheckForNullString(dr["OAD_Code"]);
                OAD_SubCode = Util.CheckForNullString(dr["OAD_SubCode"]);
                OAD_Descr = Util.CheckForNullString(dr["OAD_Descr"]);
                OAD_NoExport = Util.CheckForNullBool(dr["OAD_NoExport"]);
                OAD_CreateUnknownPackagePod = Util.CheckForNullBool(dr["OAD_CreateUnknownPackagePod"]);
                OAD_Default = Util.CheckForNullBool(dr["OAD_Default"]);
            }
        }
    }
}
