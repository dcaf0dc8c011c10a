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

        public static string FormatAsTimePlusDaysRelativeToNow(DateTime? dt)
        {
            if (!dt.HasValue)
            {
                return "";
            }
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
