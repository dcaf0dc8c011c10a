/*
 * Describes a rule that matches addresses and a time window to a route, with per-weekday flags,
 * and loads it from a data row. Only the office, rule, route and AUT ids are direct casts that
 * throw on DBNull. Every other column goes through a Util helper: the HUB and COU ids, the text
 * criteria, times, day counts, street numbers and weekday flags.
 */
using System;
using System.Data;
using System.Text.Json.Serialization;
using NodaTime;
using Cyritia.Main.Utility;
using Newtonsoft.Json;
using NodaTime.Serialization.JsonNet;
using NodaTime.Serialization.SystemTextJson;
using Cyritia.Main.Model.Settings;
using NodaTime.Extensions;
using NodaTime.Calendars;
using NodaTime.Text;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Model
{
    public class AutoDispatchRule : ModelBase
    {
        #region Variables

        public int AUD_Id { get; set; }
        public int AUD_ROU_Id { get; set; }
        public int AUD_AUT_Id { get; set; }
        public int AUD_HUB_Id { get; set; }
        public int AUD_COU_Id { get; set; }
        /// <summary>
        /// The five text criteria start as empty strings from the constructor, and Load fills them
        /// through CheckForNullString.
        /// </summary>
        public string AUD_Like { get; set; }
        public string AUD_Start { get; set; }
        public string AUD_Stop { get; set; }
        public string AUD_City { get; set; }
        public string AUD_Street { get; set; }
        /// <summary>
        /// A NodaTime LocalTime is a time of day with no date or zone; null leaves that bound
        /// unset.
        /// </summary>
        public LocalTime? AUD_EarliestTime { get; set; }
        public LocalTime? AUD_LatestTime { get; set; }
        public LocalTime? AUD_DeadlineTime { get; set; }
        public int AUD_DayDifference { get; set; }
        public int AUD_PlusDays { get; set; }
        /// <summary>
        /// Nullable, so a rule can leave either end of the street-number span open.
        /// </summary>
        public int? AUD_StreetNoStart { get; set; }
        public int? AUD_StreetNoStop { get; set; }
        /// <summary>
        /// Each weekday flag carries JsonIgnoreCondition.Never, so System.Text.Json writes it even
        /// when false under options that skip defaults, and every day appears explicitly.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool AUD_Monday { get; set; }
        [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool AUD_Tuesday { get; set; }
        [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool AUD_Wednesday { get; set; }
        [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool AUD_Thursday { get; set; }
        [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool AUD_Friday { get; set; }
        [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool AUD_Saturday { get; set; }
        [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool AUD_Sunday { get; set; }

        #endregion

        /// <summary>
        /// A new rule is on for all seven days and has empty text criteria. Deserialization starts
        /// from this constructor, so a JSON body that omits a weekday leaves that day on.
        /// </summary>
        public AutoDispatchRule()
        {
            AUD_Like = "";
            AUD_Start = "";
            AUD_Stop = "";
            AUD_City = "";
            AUD_Street = "";
            AUD_Monday = true;
            AUD_Tuesday = true;
            AUD_Wednesday = true;
            AUD_Thursday = true;
            AUD_Friday = true;
            AUD_Saturday = true;
            AUD_Sunday = true;
        }

        #region Load

        public void Load(DataRow dr)
        {
            this.OFF_Id = (Int32)dr["OFF_Id"];
            AUD_Id = (Int32)dr["AUD_Id"];
            AUD_ROU_Id = (Int32)dr["AUD_ROU_Id"];
            AUD_AUT_Id = (Int32)dr["AUD_AUT_Id"];
            AUD_HUB_Id = Util.CheckForNullInteger(dr["AUD_HUB_Id"]);
            AUD_COU_Id = Util.CheckForNullInteger(dr["AUD_COU_Id"]);
            AUD_Like = Util.CheckForNullString(dr["AUD_Like"]);
            AUD_Start = Util.CheckForNullString(dr["AUD_Start"]);
            AUD_Stop = Util.CheckForNullString(dr["AUD_Stop"]);
            AUD_City = Util.CheckForNullString(dr["AUD_City"]);
            AUD_Street = Util.CheckForNullString(dr["AUD_Street"]);
            AUD_EarliestTime = Util.CheckForNullableLocalTime(dr["AUD_EarliestTime"]);
            AUD_LatestTime = Util.CheckForNullableLocalTime(dr["AUD_LatestTime"]);
            AUD_DeadlineTime = Util.CheckForNullableLocalTime(dr["AUD_DeadlineTime"]);
            // Both day counts are plain ints read through the helper, while the street numbers
            // below keep nullability through the nullable helper.
            AUD_DayDifference = Util.CheckForNullInteger(dr["AUD_DayDifference"]);
            AUD_PlusDays = Util.CheckForNullInteger(dr["AUD_PlusDays"]);
            AUD_StreetNoStart = Util.CheckForNullableInteger(dr["AUD_StreetNoStart"]);
            AUD_StreetNoStop = Util.CheckForNullableInteger(dr["AUD_StreetNoStop"]);
            AUD_Monday = Util.CheckForNullBool(dr["AUD_Monday"]);
            AUD_Tuesday = Util.CheckForNullBool(dr["AUD_Tuesday"]);
            AUD_Wednesday = Util.CheckForNullBool(dr["AUD_Wednesday"]);
            AUD_Thursday = Util.CheckForNullBool(dr["AUD_Thursday"]);
            AUD_Friday = Util.CheckForNullBool(dr["AUD_Friday"]);
            AUD_Saturday = Util.CheckForNullBool(dr["AUD_Saturday"]);
            AUD_Sunday = Util.CheckForNullBool(dr["AUD_Sunday"]);
        }

        #endregion
    }
}
