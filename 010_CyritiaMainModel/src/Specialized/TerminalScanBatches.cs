using System;
using System.Data;
using System.Data.Common;

namespace Cyritia.Main.Model.Specialized
{
    /// <summary>
    /// One terminal scan batch per row: hub, scanner and scan time.
    /// </summary>
    public class TerminalScanBatches : ModelBase
    {
        public int PSC_BatchId { get; set; }
        public int PSC_HUB_Id { get; set; }
        public int PSC_PSY_Id { get; set; }
        public string PSC_Comment { get; set; }
        public string PSC_Routes { get; set; }
        public DateTime PSC_ScanTime { get; set; }

        public  TerminalScanBatches(DataRow dr)
        {
            Load(dr);
        }

        public TerminalScanBatches() { }

        /// <summary>
        /// The casts run in order inside the try. Empty comment or routes load as null;
        /// if any other cast fails, the error is passed on to the caller.
        /// </summary>
        public void Load(DataRow dr)
        {
            try
            {
                PSC_BatchId = (int)dr["PSC_BatchId"];
                PSC_HUB_Id = (int)dr["PSC_HUB_Id"];
                PSC_PSY_Id = (int)dr["PSC_PSY_Id"];
                PSC_Comment = dr["PSC_Comment"] as string;
                PSC_Routes = dr["PSC_Routes"] as string;
                PSC_ScanTime = (DateTime)dr["PSC_ScanTime"];
            }
            catch { throw; }
        }
    }
}
