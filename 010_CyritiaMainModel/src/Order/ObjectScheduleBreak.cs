/*
 * Holds one break period of an object schedule, linked by OSB_OSC_Id and filled from a DataRow by
 * Load.
 */
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class ObjectScheduleBreak : OrderModelBase
    {
        public override int Id { get => this.OSB_Id; set => this.OSB_Id = value; }
        public int OSB_Id { get; set; }
        public int OSB_OSC_Id { get; set; }
        public LocalDate OSB_FromDate { get; set; }
        public LocalDate OSB_UntilDate { get; set; }

        /// <summary>
        /// A new break is active and spans from today until today. Load does not touch IsActive, so
        /// loaded breaks stay active.
        /// </summary>
        public ObjectScheduleBreak()
        {
            this.IsActive = true;
            this.OSB_FromDate = Time.TodayLocalDate;
            this.OSB_UntilDate = Time.TodayLocalDate;
        }

        public void Load(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.OSB_Id = (int)dr["OSB_Id"];
            this.OSB_OSC_Id = (int)dr["OSB_OSC_Id"];
            this.OSB_FromDate = Util.CheckForNullLocalDate(dr["OSB_FromDate"]);
            this.OSB_UntilDate = Util.CheckForNullLocalDate(dr["OSB_UntilDate"]);
        }

    }
}
