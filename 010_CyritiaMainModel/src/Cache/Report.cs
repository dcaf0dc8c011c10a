/*
 * Maps one report definition row onto the cache item base: its subject, stored data text and
 * ordering, plus a set of eligibility flags and a PDF-size flag. The constructor, Load and
 * LoadAsSearchResult all perform the same full copy.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class Report : CacheItemModelBase
    {
        public int REP_RET_Id { get; set; }
        public string REP_Subject { get; set; }
        public string REP_Data { get; set; }
        public bool REP_EligiblePackageLabel { get; set; }
        public bool REP_EligibleFreightBill { get; set; }
        public bool REP_EligibleOrderList { get; set; }
        public bool REP_EligibleAssignmentList { get; set; }
        public bool REP_EligibleNotification { get; set; }
        public bool REP_ReducePdfFileSize { get; set; }

        public Report()
        {

        }
        public Report(DataRow dr)
        {
            this.Load(dr);
        }
        /// <summary>
        /// OFF_Id is read from the row, so the result set must carry an OFF_Id column. Every value
        /// is a direct cast, so none of these columns may be DBNull, and each must be stored as
        /// exactly int, string or bool.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.Id = (int)dr["REP_Id"];
            this.REP_RET_Id = (int)dr["REP_RET_Id"];
            this.Name = (string)dr["REP_Name"];
            this.REP_Subject = (string)dr["REP_Subject"];
            this.REP_Data = (string)dr["REP_Data"];
            this.REP_EligiblePackageLabel = (bool)dr["REP_EligiblePackageLabel"];
            this.REP_EligibleFreightBill = (bool)dr["REP_EligibleFreightBill"];
            this.REP_EligibleOrderList = (bool)dr["REP_EligibleOrderList"];
            this.REP_EligibleAssignmentList = (bool)dr["REP_EligibleAssignmentList"];
            this.REP_EligibleNotification = (bool)dr["REP_EligibleNotification"];
            this.REP_ReducePdfFileSize = (bool)dr["REP_ReducePdfFileSize"];
            this.Order = (int)dr["REP_Order"];
            this.IsActive = (bool)dr["REP_Active"];
        }

        /// <summary>
        /// Pure delegation; both names give identical results.
        /// </summary>
        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
    }
}
