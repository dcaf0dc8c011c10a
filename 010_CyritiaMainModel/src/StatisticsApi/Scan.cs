/*
 * Holds one flat statistics row built from PSC_ columns plus DEL_Id, PAC_PackageId and PSY_Id,
 * which come from other column groups. The DataRow constructor copies each same-named column
 * through the Util null-check helpers, while the empty constructor is meant for filling by
 * setters. Instances are gathered in ResultContainer.Scans.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class Scan
    {
        public int PSC_Id { get; set; }
        public int DEL_Id { get; set; }
        public int PSC_PAC_Id { get; set; }
        public string PAC_PackageId { get; set; }
        public int PSY_Id { get; set; }
        public int PSC_HUB_Id { get; set; }
        public int PSC_USR_Id { get; set; }
        public int PSC_LCA_Id { get; set; }
        public int PSC_EMP_Id { get; set; }
        public int PSC_VHC_Id { get; set; }
        public int PSC_SCO_Id { get; set; }
        public DateTime PSC_ScanTime { get; set; }
        /// <summary>
        /// PSC_UndoScanTime is a non-nullable DateTime, so a scan that was never undone cannot hold
        /// null here. It holds whatever CheckForNullDate returns, and a test for "not undone" must
        /// compare against that value.
        /// </summary>
        public DateTime PSC_UndoScanTime { get; set; }
        public int PSC_BatchId { get; set; }
        public string PSC_Comment { get; set; }
        public string PSC_Routes { get; set; }
        public decimal PSC_Longitude { get; set; }
        public decimal PSC_Latitude { get; set; }

        public Scan()
        {
        }

        /// <summary>
        /// Reads each column by name, so the row must also carry the joined DEL_Id, PAC_PackageId
        /// and PSY_Id columns. Otherwise the DataRow indexer throws ArgumentException before the
        /// object exists.
        /// </summary>
        public Scan(DataRow dr)
        {
            this.PSC_Id = Util.CheckForNullInteger(dr["PSC_Id"]);
            this.DEL_Id = Util.CheckForNullInteger(dr["DEL_Id"]);
            this.PSC_PAC_Id = Util.CheckForNullInteger(dr["PSC_PAC_Id"]);
            this.PAC_PackageId = Util.CheckForNullString(dr["PAC_PackageId"]);
            this.PSY_Id = Util.CheckForNullInteger(dr["PSY_Id"]);
            this.PSC_HUB_Id = Util.CheckForNullInteger(dr["PSC_HUB_Id"]);
            this.PSC_USR_Id = Util.CheckForNullInteger(dr["PSC_USR_Id"]);
            this.PSC_LCA_Id = Util.CheckForNullInteger(dr["PSC_LCA_Id"]);
            this.PSC_EMP_Id = Util.CheckForNullInteger(dr["PSC_EMP_Id"]);
            this.PSC_VHC_Id = Util.CheckForNullInteger(dr["PSC_VHC_Id"]);
            this.PSC_SCO_Id = Util.CheckForNullInteger(dr["PSC_SCO_Id"]);
            this.PSC_ScanTime = Util.CheckForNullDate(dr["PSC_ScanTime"]);
            this.PSC_UndoScanTime = Util.CheckForNullDate(dr["PSC_UndoScanTime"]);
            this.PSC_BatchId = Util.CheckForNullInteger(dr["PSC_BatchId"]);
            this.PSC_Comment = Util.CheckForNullString(dr["PSC_Comment"]);
            this.PSC_Routes = Util.CheckForNullString(dr["PSC_Routes"]);
            this.PSC_Longitude = Util.CheckForNullDecimal(dr["PSC_Longitude"]);
            this.PSC_Latitude = Util.CheckForNullDecimal(dr["PSC_Latitude"]);
        }
    }
}
