/*
 * Holds the polling state of one external data status-check poller, loaded from a DataRow either
 * through the constructor or by a later call to Load.
 */
using System;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using Cyritia.Main.AdjustedTime;

namespace Cyritia.Main.Model
{
    public class ExternalDataStatusCheckPoller : ModelBase
    {
        public int EDT_Id { get; set; }
        public decimal EDT_IntervalMinutes { get; set; }
        public DateTime? EDT_LatestPollTime { get; set; }
        /// <summary>
        /// EDT_Active has no storage of its own. It reads and writes the inherited IsActive, so
        /// setting either name changes both.
        /// </summary>
        public bool EDT_Active
        {
            set { IsActive = value; }
            get { return IsActive; }
        }
        public DateTime ServerTime { get; set; }

        public ExternalDataStatusCheckPoller()
        {
        }

        public ExternalDataStatusCheckPoller(DataRow dr)
            : this()
        {
            Load(dr);
        }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            EDT_Id = (int)dr["EDT_Id"];
            // The column read here is named EDT_PollerIntervalMinutes, not after the property. The
            // query feeding Load must return that column name, or the DataRow indexer throws.
            EDT_IntervalMinutes = Util.CheckForNullDecimal(dr["EDT_PollerIntervalMinutes"]);
            EDT_LatestPollTime = Util.CheckForNullableDate(dr["EDT_LatestPollTime"]);
            EDT_Active = (bool)dr["EDT_Active"];
            ServerTime = (DateTime)dr["ServerTime"];
        }
    }
}
