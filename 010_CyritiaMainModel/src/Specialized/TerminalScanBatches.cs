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
        /// The casts run in order inside the try. If one fails, for example on an empty comment,
        /// the fields after it are skipped without any error.
        /// </summary>
        public void Load(DataRow dr)
        {
            try
            {
                PSC_BatchId = (int)dr["PSC_BatchId"];
                PSC_HUB_Id = (int)dr["PSC_HUB_Id"];
                PSC_PSY_Id = (int)dr["PSC_PSY_Id"];
                PSC_Comment = (string)dr["PSC_Comment"];
                PSC_Routes = (string)dr["PSC_Routes"];
                PSC_ScanTime = (DateTime)dr["PSC_ScanTime"];
            }
            catch { }
        }
    }
}
