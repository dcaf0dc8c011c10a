/*
 * Provides the application's clock: when a time zone is held, Now converts the current UTC time
 * into it, otherwise machine local time is used, and the derived properties and conversions follow
 * the same rule.
 */
using System;
using NodaTime;

namespace Cyritia.Main.Utility
{
    public class Time
    {
        private static TimeZoneInfo _timeZoneInfo;

        public static TimeZoneInfo TimeZoneInfo
        {
            get { return _timeZoneInfo; }
            // A zone is kept only when it is not null and the machine's local time equals UTC at
            // that moment. On a machine at UTC+2, Now and its UTC form differ by two hours, so the
            // zone is cleared and local time is used.
            set
            {
                if (_timeZoneInfo != value)
                {
                    var timeNow = DateTime.Now;
                    if (value == null ||
                        timeNow != timeNow.ToUniversalTime())
                    {
                        _timeZoneInfo = null;
                        return;
                    }
                    _timeZoneInfo = value;
                }
            }
        }

        public static DateTime Now => _timeZoneInfo == null
            ? DateTime.Now
            : TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, _timeZoneInfo);
        public static LocalDate TodayLocalDate => Today.ToNodaLocalDate();
        public static DateTime NowHourAndMinutes => new DateTime(Now.Year, Now.Month, Now.Day, Now.Hour, Now.Minute, 0);
        public static DateTime Today => Now.Date;
        public static DateTime UtcNow => DateTime.UtcNow;

        public static void SetTimezoneInfo(TimeZoneInfo timeZoneInfo) => TimeZoneInfo = timeZoneInfo;

        public static DateTime ConvertTime(DateTime dateTime, TimeZoneInfo sourceTimeZone, TimeZoneInfo destinationTimeZone)
            => TimeZoneInfo.ConvertTime(dateTime, sourceTimeZone, destinationTimeZone);

        /// <summary>
        /// A time of this clock (Now's zone) as UTC.
        /// </summary>
        public static DateTime CyritiaToUniversalTime(DateTime dateTime) => _timeZoneInfo == null
            ? dateTime.ToUniversalTime()
            : TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(dateTime, DateTimeKind.Unspecified), _timeZoneInfo);

        /// <summary>
        /// A UTC time, or with sourceIsLocal a time of this machine's zone, as a time of this clock.
        /// </summary>
        public static DateTime CyritiaToLocalTime(DateTime dateTime, bool sourceIsLocal)
        {
            // Kind is forced to Utc so ConvertTimeFromUtc accepts the value whatever Kind it came
            // in with.
            var utc = sourceIsLocal ? dateTime.ToUniversalTime() : DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
            return _timeZoneInfo == null ? utc.ToLocalTime() : TimeZoneInfo.ConvertTimeFromUtc(utc, _timeZoneInfo);
        }

        public static string FormatAsTimePlusDaysRelativeToNow(DateTime? dt)
        {
            if (!dt.HasValue)
            {
                return "";
            }
            // Compares calendar dates with this clock's Today. A time tomorrow shows as its short
            // time plus " +1d", and one two days ago as " -2d", because the negative number
            // carries its own sign.
            int days = dt.Value.Date.Subtract(Today).Days;
            if (days > 0)
            {
                return dt.Value.ToShortTimeString() + " +" + days + "d";
            }
            if (days < 0)
            {
                return dt.Value.ToShortTimeString() + " " + days + "d";
            }
            return dt.Value.ToShortTimeString();
        }
    }
}
