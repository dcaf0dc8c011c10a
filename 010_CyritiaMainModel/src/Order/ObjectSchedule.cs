/*
 * Holds a recurring schedule row and the break periods attached to it. A new instance starts from
 * constructor defaults, with type 1, interval 1, weekdays, days before holidays and auto-generate
 * on, and a start of today. Load overwrites every schedule column from one DataRow.
 * LoadScheduleAndBreaks walks a whole DataSet, sending the schedule row to Load and each break row
 * to ObjectScheduleBreak.Load before appending it to Breaks.
 */
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model.Order
{
    public class ObjectSchedule : OrderModelBase
    {
        /// <summary>
        /// Reads and writes OSC_Id, so setting Id or OSC_Id changes both.
        /// </summary>
        public override int Id{ get => this.OSC_Id; set => this.OSC_Id= value; }
        
        public int OSC_Id { get; set; }
        public LocalDate OSC_ValidFromDate { get; set; }
        public LocalDate? OSC_ValidUntilDate { get; set; }
        public LocalDate? OSC_LastGenerated { get; set; }
        public string OSC_Options { get; set; }

        /// <summary>
        /// Never keeps this property in JSON even when the serializer is set to skip default
        /// values. Without it a stored 0 or false could be left out and come back as the
        /// constructor's non-default value of 1 or true.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int OSC_Type { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int OSC_Interval { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSC_Weekdays { get; set; }

        public bool OSC_Holidays { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSC_DaysBeforeHolidays { get; set; }

        /// <summary>
        /// There is no backing field of its own: the value lives in the inherited IsActive, and
        /// Load sets it through this property.
        /// </summary>
        public bool OSC_Active { get => this.IsActive; set=> this.IsActive = value; }

        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool OSC_AutoGenerate { get; set; }
        public LocalTime? OSC_GenerateTime { get; set; }
        public int OSC_GenerateFutureDays { get; set; }

        public int OSC_InstanceInMonth { get; set; }
        
        public List<ObjectScheduleBreak> Breaks { get; set; }
        /// <summary>
        /// this() runs first, so all defaults are in place before OFF_Id is assigned.
        /// </summary>
        public ObjectSchedule(int OFF_Id) : this()
            {
                this.OFF_Id = OFF_Id;
            }

        public ObjectSchedule()
        {
            this.OSC_Options = "";
            this.OSC_Type = 1;
            this.OSC_ValidFromDate = Time.TodayLocalDate;
            this.OSC_Interval = 1;
            this.OSC_Weekdays = true;
            this.OSC_DaysBeforeHolidays = true;
            this.OSC_Holidays = false;
            this.OSC_AutoGenerate = true;
            this.OSC_InstanceInMonth = 0;
            this.Breaks = new List<ObjectScheduleBreak>();
        }

        public void Load(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.OSC_Id = (int)dr["OSC_Id"];
            this.OSC_ValidFromDate = Util.CheckForNullLocalDate(dr["OSC_ValidFromDate"]);
            this.OSC_ValidUntilDate = Util.CheckForNullableLocalDate(dr["OSC_ValidUntilDate"]);
            this.OSC_LastGenerated = Util.CheckForNullableLocalDate(dr["OSC_LastGenerated"]);
            // Direct casts throw InvalidCastException when a cell is DBNull, so these columns must
            // be non-null; the nullable columns go through the Util helpers instead. Breaks is
            // left untouched.
            this.OSC_Options = (string)dr["OSC_Options"];
            this.OSC_Type = (int)dr["OSC_Type"];
            this.OSC_Interval = (int)dr["OSC_Interval"];
            this.OSC_Weekdays = (bool)dr["OSC_Weekdays"];
            this.OSC_Holidays = (bool)dr["OSC_Holidays"];
            this.OSC_DaysBeforeHolidays = (bool)dr["OSC_DaysBeforeHolidays"];
            this.OSC_Active = (bool)dr["OSC_Active"];
            this.OSC_AutoGenerate = (bool)dr["OSC_AutoGenerate"];
            this.OSC_GenerateTime = Util.CheckForNullableLocalTime(dr["OSC_GenerateTime"]);
            this.OSC_GenerateFutureDays = Util.CheckForNullInteger(dr["OSC_GenerateFutureDays"]);
            this.OSC_InstanceInMonth = Util.CheckForNullInteger(dr["OSC_InstanceInMonth"]);
        }

        public void LoadScheduleAndBreaks(DataSet ds)
        {
            foreach (DataTable dt in ds.Tables)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Every row in every table needs a Data column holding a string, and rows with
                    // any other value are skipped. If several OBJECTSCHEDULE rows appear, the last
                    // one wins. Break rows are appended in row order without filtering on
                    // OSB_OSC_Id, so a second call adds them again.
                    switch ((string)dr["Data"])
                    {
                        case "OBJECTSCHEDULE":
                            this.Load(dr);
                            break;
                        case "OBJECTSCHEDULEBREAK":
                            ObjectScheduleBreak osb = new ObjectScheduleBreak();
                            osb.Load(dr);
                            this.Breaks.Add(osb);
                            break;
                    }
                }
            }
        }
    }
}
