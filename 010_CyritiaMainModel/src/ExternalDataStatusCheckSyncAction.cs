/*
 * Carries one sync action for the status check, joined with EDT, DEL, SSY and EDL columns and
 * loaded from one DataRow. Load casts most columns directly. The query must therefore supply
 * non-null values for all of them except the three nullable SYA time columns, DEL_FreightBill
 * (read with ToString) and EDL_Id.
 */
using System;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class ExternalDataStatusCheckSyncAction : ModelBase
    {
        public int SYA_Id { get; set; }
        public int SYA_EMT_Id { get; set; }
        public int SYA_RetryCount { get; set; }
        public int SYA_BatchCount {  get; set; }
        /// <summary>
        /// The three time fields are nullable and keep null when the row holds none. SYA_CreateTime
        /// is cast directly and must be present.
        /// </summary>
        public DateTime? SYA_LastRetry { get; set; }
        public DateTime? SYA_EarliestHandleTime { get; set; }
        public DateTime? SYA_HandledTime { get; set; }
        public DateTime SYA_CreateTime { get; set; }
        public bool SYA_IsCopy { get; set; }
        public bool EDT_PauseExport { get; set; }
        /// <summary>
        /// As in the poller, EDT_Active passes straight through to the inherited IsActive, so the
        /// value Load reads into EDT_Active is what IsActive reports.
        /// </summary>
        public bool EDT_Active
        {
            set { IsActive = value; }
            get { return IsActive; }
        }
        public int DEL_Id { get; set; }
        public string DEL_FreightBill { get; set; }
        public int DEL_CUS_Id { get; set; }
        public int SSY_EDT_Id { get; set; }
        public int EDL_Id { get; set; }


        public ExternalDataStatusCheckSyncAction()
        {
        }

        public ExternalDataStatusCheckSyncAction(DataRow dr)
            : this()
        {
            Load(dr);
        }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SYA_Id = (int)dr["SYA_Id"];
            SYA_EMT_Id = (int)dr["SYA_EMT_Id"];
            SYA_RetryCount = (int)dr["SYA_RetryCount"];
            SYA_BatchCount = (int)dr["SYA_BatchCount"];
            SYA_LastRetry = Util.CheckForNullableDate(dr["SYA_LastRetry"]);
            SYA_EarliestHandleTime = Util.CheckForNullableDate(dr["SYA_EarliestHandleTime"]);
            SYA_HandledTime = Util.CheckForNullableDate(dr["SYA_HandledTime"]);
            SYA_IsCopy = (bool)dr["SYA_IsCopy"];
            EDT_PauseExport = (bool)dr["EDT_PauseExport"];
            EDT_Active = (bool)dr["EDT_Active"];
            SYA_CreateTime = (DateTime)dr["SYA_CreateTime"];
            DEL_Id = (int)dr["DEL_Id"];
            DEL_FreightBill = dr["DEL_FreightBill"].ToString();
            DEL_CUS_Id = (int)dr["DEL_CUS_Id"];
            SSY_EDT_Id = (int)dr["SSY_EDT_Id"];
            // EDL_Id is the only id here read through Util.CheckForNullInteger, so a sync action
            // with no matching log row in the query result still loads without throwing.
            EDL_Id = Util.CheckForNullInteger(dr["EDL_Id"]);
            SSY_EDT_Id = (int)dr["SSY_EDT_Id"];
        }
    }
}
