/*
 * Model for a load carrier row with a package count and a last scan time. The DataRow constructor
 * loads the row at once, while the parameterless one leaves the defaults to be set by hand.
 */
namespace Cyritia.Main.Model.Orders {
    using System;
    using System.Data;
    using Cyritia.Main.Utility;

    public class LoadCarrier : ModelBase {
        #region Props

        // Original
        public int LCA_Id { get; set; } = 0; // The Key
        public string LCA_ReferenceId { get; set; }
        public DateTime LCA_DateCreated { get; set; } = DateTime.MinValue;

        // Calculated
        public int PAC_Count { get; set; } = 0;
        public DateTime? PSC_LastScanTime { get; set; } = null;

        #endregion

        #region Cs

        public LoadCarrier() {
        }

        public LoadCarrier(DataRow dr) {
            this.Load(dr);
        }

        #endregion

        #region Public

        public void Load(DataRow dr) {
            //OFF_Id,
            //LCA_Id, LCA_ReferenceId, LCA_DateCreated, LCA_Active, LCA_Created_Time, LCA_Created_USR_Id, LCA_Created_OFF_Id, LCA_Created_EMP_Id, LCA_Created_VHC_Id, LCA_Changed_Time,
            //LCA_Changed_USR_Id, LCA_Changed_OFF_Id, LCA_Changed_EMP_Id,LCA_Changed_VHC_Id, 
            //PAC_Count, PSC_LastScanTime

            this.LCA_Id = (int)dr["LCA_Id"];
            // LCA_Id and OFF_Id are cast directly, so both columns must hold non-null ints; the
            // other columns go through Util helpers.
            this.OFF_Id = (int)dr["OFF_Id"];
            this.LCA_ReferenceId = Util.CheckForNullString(dr["LCA_ReferenceId"]);
            this.LCA_DateCreated = Util.CheckForNullDate(dr["LCA_DateCreated"]);
            this.IsActive = Util.CheckForNullBool(dr["LCA_Active"]);
            // PAC_Count and PSC_LastScanTime are read from the same row, so the row must have
            // these columns next to the LCA_ columns, or the indexer throws.
            this.PAC_Count = Util.CheckForNullInteger(dr["PAC_Count"]);
            this.PSC_LastScanTime = Util.CheckForNullableDate(dr["PSC_LastScanTime"]);
        }

        #endregion
    }
}
