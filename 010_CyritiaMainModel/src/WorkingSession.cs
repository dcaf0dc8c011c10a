/*
 * Represents one working session read from a DataRow: ids, start and end times, optional lunch
 * times, odometer readings, cost, phone number and comment. The constructor sets the start to
 * Time.Today and gives empty strings and an empty break list. WSE_WOT_Id starts at 1 through its
 * initializer. Load fills only the session's own columns and leaves WorkingSessionBreaks as it
 * was.
 */
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
    public class WorkingSession : ModelBase
    {
        public int WSE_Id { get; set; }
        public int WSE_VHC_Id { get; set; }
        public int WSE_EMP_OFF_Id { get; set; }
        public int WSE_EMP_Id { get; set; }
        public int WSE_ADR_OFF_Id { get; set; }
        public int WSE_ADR_Id { get; set; }
        public int WSE_USR_Id { get; set; }
        public DateTime WSE_StartTime { get; set; }
        public DateTime? WSE_EndTime { get; set; }
        public DateTime? WSE_StartLunch { get; set; }
        public DateTime? WSE_EndLunch { get; set; }
        public int? WSE_KilometerStart { get; set; }
        public int? WSE_KilometerStop { get; set; }
        public decimal? WSE_Cost { get; set; }
        public string WSE_PhoneNumber { get; set; }
        public string WSE_Comment { get; set; }
        public bool WSE_ApplicationSession { get; set; }
        /// <summary>
        /// The attribute makes System.Text.Json always serialize this id, even when default values
        /// are skipped.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int WSE_WOT_Id { get; set; } = 1;
        public List<WorkingSessionBreak> WorkingSessionBreaks { get; set; }

        public WorkingSession()
        {
            WSE_StartTime = Time.Today;
            WSE_PhoneNumber = string.Empty;
            WSE_Comment = string.Empty;
            WorkingSessionBreaks = new List<WorkingSessionBreak>();
        }

        /// <summary>
        /// Sets OFF_Id itself, without a separate search step. OFF_Id, WSE_Id, WSE_WOT_Id,
        /// WSE_PhoneNumber, WSE_ApplicationSession and WSE_Comment are direct casts, so a DBNull in
        /// any of them throws InvalidCastException. The row value replaces the initializer default
        /// of 1.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            WSE_Id = (int)dr["WSE_Id"];
            WSE_VHC_Id = Util.CheckForNullInteger(dr["WSE_VHC_Id"]);
            WSE_WOT_Id = (int)dr["WSE_WOT_Id"];
            WSE_EMP_OFF_Id = Util.CheckForNullInteger(dr["WSE_EMP_OFF_Id"]);
            WSE_EMP_Id = Util.CheckForNullInteger(dr["WSE_EMP_Id"]);
            WSE_ADR_OFF_Id = Util.CheckForNullInteger(dr["WSE_ADR_OFF_Id"]);
            WSE_ADR_Id = Util.CheckForNullInteger(dr["WSE_ADR_Id"]);
            WSE_USR_Id = Util.CheckForNullInteger(dr["WSE_USR_Id"]);
            // The start time goes into a non-nullable DateTime. The end and lunch times use
            // nullable helpers and DateTime? fields.
            WSE_StartTime = Util.CheckForNullDate(dr["WSE_StartTime"]);
            WSE_EndTime = Util.CheckForNullableDate(dr["WSE_EndTime"]);
            WSE_StartLunch = Util.CheckForNullableDate(dr["WSE_StartLunch"]);
            WSE_EndLunch = Util.CheckForNullableDate(dr["WSE_EndLunch"]);
            WSE_KilometerStart = Util.CheckForNullableInteger(dr["WSE_KilometerStart"]);
            WSE_KilometerStop = Util.CheckForNullableInteger(dr["WSE_KilometerStop"]);
            WSE_Cost = Util.CheckForNullableDecimal(dr["WSE_Cost"]);
            WSE_PhoneNumber = (string)dr["WSE_PhoneNumber"];
            WSE_ApplicationSession = (bool)dr["WSE_ApplicationSession"];
            WSE_Comment = (string)dr["WSE_Comment"];
        }
    }
}
