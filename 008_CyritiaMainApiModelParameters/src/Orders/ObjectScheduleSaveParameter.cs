/*
 * Carries the fields of one ObjectSchedule record plus OFF_Id: a validity window, an
 * ObjectScheduleTypes value, an interval, day flags and auto-generation settings.
 */
using NodaTime;
using Cyritia.Main.Model.Orders;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class ObjectScheduleSaveParameter
    {
        public int OFF_Id { get; set; }

        public int OSC_Id { get; set; }
        public LocalDate OSC_ValidFromDate { get; set; }
        /// <summary>
        /// Only the until date is nullable, so a schedule can be saved without an end while its
        /// start holds a value.
        /// </summary>
        public LocalDate? OSC_ValidUntilDate { get; set; }
        public ObjectSchedule.ObjectScheduleTypes OSC_Type { get; set; }
        public int OSC_Interval { get; set; }
        public bool OSC_Weekdays { get; set; }
        public bool OSC_Holidays { get; set; }
        public bool OSC_DaysBeforeHolidays { get; set; }
        public bool OSC_AutoGenerate { get; set; }
        /// <summary>
        /// Nullable, unlike OSC_GenerateFutureDays, which is 0 when unset.
        /// </summary>
        public LocalTime? OSC_GenerateTime { get; set; }
        public int OSC_GenerateFutureDays { get; set; }
        public int OSC_InstanceInMonth { get; set; }
        /// <summary>
        /// Free-form string, null when unset.
        /// </summary>
        public string OSC_Options { get; set; }
    }
}
