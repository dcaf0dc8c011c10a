/*
 * Converts between NodaTime's LocalDate, LocalTime and IsoDayOfWeek and the BCL DateTime, TimeSpan
 * and DayOfWeek types, and adds small date and time helpers. Formatting uses
 * CultureInfo.CurrentCulture, so output follows the current thread's culture. Conversions to
 * LocalTime keep at most millisecond precision, and conversions from LocalTime to DateTime take
 * the date from Time.Today. Nullable overloads return null for null input instead of throwing.
 */
using NodaTime;
using System.Globalization;
using Cyritia.Main.AdjustedTime;

namespace Cyritia.Main.Utility;

public static class NodaTimeExtensions
{
    /// <summary>
    /// The "t" standard pattern is the culture's short time, so the result differs between
    /// cultures.
    /// </summary>
    public static string ToShortTimeString(this LocalTime t)
    {
        return t.ToString("t", CultureInfo.CurrentCulture);
    }

    public static string ToShortDateString(this LocalDate d)
    {
        return d.ToString("d", CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Adds the time of day on top of d without clearing the time d already has, e.g. 10:00 plus
    /// 02:30:15 gives 12:30:15 on the same day; milliseconds of t are dropped.
    /// </summary>
    public static DateTime AddLocalTime(this DateTime d, LocalTime? t)
    {
        if (!t.HasValue)
        {
            return d;
        }

        return d.Add(new TimeSpan(t.Value.Hour, t.Value.Minute, t.Value.Second));
    }

    /// <summary>
    /// Unlike AddLocalTime, this keeps milliseconds; the day part is always 0.
    /// </summary>
    public static TimeSpan ToTimeSpan(this LocalTime t)
    {
        return new TimeSpan(0, t.Hour, t.Minute, t.Second, t.Millisecond);
    }

    /// <summary>
    /// The result is midnight of that date with DateTimeKind.Unspecified.
    /// </summary>
    public static DateTime ToDateTime(this LocalDate d)
    {
        return new DateTime(d.Year, d.Month, d.Day);
    }

    /// <summary>
    /// A null date gives null rather than an empty string; the format is applied with the current
    /// culture.
    /// </summary>
    public static string? ToString(this LocalDate? d, string? formatString)
    {
        if (!d.HasValue)
        {
            return null;
        }

        return d.Value.ToString(formatString, CultureInfo.CurrentCulture);
    }

    public static LocalTime? ToNodaLocalTime(this DateTime? d)
    {
        if (!d.HasValue)
        {
            return null;
        }

        // DateTime ticks below one millisecond are lost in the conversion.
        return new LocalTime(d.Value.Hour, d.Value.Minute, d.Value.Second, d.Value.Millisecond);
    }

    public static LocalTime ToNodaLocalTime(this DateTime d)
    {
        return new LocalTime(d.Hour, d.Minute, d.Second, d.Millisecond);
    }

    public static LocalDate ToNodaLocalDate(this DateTime d)
    {
        return new LocalDate(d.Year, d.Month, d.Day);
    }

    /// <summary>
    /// Any time whose hour, minute and second are all zero counts as no time, so 00:00:00.500 also
    /// gives null.
    /// </summary>
    public static LocalTime? ToNodaLocalTimeNullIfEmpty(this DateTime d)
    {
        if (d.Hour == 0 && d.Minute == 0 && d.Second == 0)
        {
            return null;
        }

        return new LocalTime(d.Hour, d.Minute, d.Second, d.Millisecond);
    }

    public static LocalTime? ToNodaLocalTime(this TimeSpan? t)
    {
        if (!t.HasValue)
        {
            return null;
        }

        // Only the Hours to Milliseconds components are used, so the days of 1.02:30 are ignored
        // and it becomes 02:30; a negative span has negative components, which the LocalTime
        // constructor rejects.
        return new LocalTime(t.Value.Hours, t.Value.Minutes, t.Value.Seconds, t.Value.Milliseconds);
    }

    public static LocalTime ToNodaLocalTime(this TimeSpan t)
    {
        return new LocalTime(t.Hours, t.Minutes, t.Seconds, t.Milliseconds);
    }

    /// <summary>
    /// Combines the time with today's date from Time.Today through AddLocalTime, so milliseconds
    /// are dropped.
    /// </summary>
    public static DateTime ToDateTime(this LocalTime t)
    {
        return Time.Today.AddLocalTime(t);
    }

    public static DateTime? ToDateTime(this LocalTime? t)
    {
        if (t is null)
        {
            return null;
        }

        return Time.Today.AddLocalTime(t.Value);
    }

    /// <summary>
    /// NodaTime month arithmetic clamps to the end of the month, e.g. day 31 plus one month into a
    /// 30-day month gives day 30.
    /// </summary>
    public static LocalDate AddMonths(this LocalDate d, int months)
    {
        return LocalDate.Add(d, Period.FromMonths(months));
    }

    public static LocalDate AddDays(this LocalDate d, int days)
    {
        return LocalDate.Add(d, Period.FromDays(days));
    }

    /// <summary>
    /// Adds Period.FromDays(days) exactly as given, so a negative days moves the date back.
    /// </summary>
    public static LocalDate Subtract(this LocalDate d, int days)
    {
        return LocalDate.Add(d, Period.FromDays(days));
    }

    /// <summary>
    /// LocalTime arithmetic wraps around midnight, e.g. 23:59:30 plus 45 seconds gives 00:00:15;
    /// AddMinutes below wraps the same way.
    /// </summary>
    public static LocalTime AddSeconds(this LocalTime t, int seconds)
    {
        return LocalTime.Add(t, Period.FromSeconds(seconds));
    }

    public static LocalTime AddMinutes(this LocalTime t, int minutes)
    {
        return LocalTime.Add(t, Period.FromMinutes(minutes));
    }

    /// <summary>
    /// Returns null when no time is given; otherwise it yields midnight of the date plus the time,
    /// with milliseconds dropped.
    /// </summary>
    public static DateTime? ChangeTime(this LocalDate t, LocalTime? updatedTime)
    {
        if (!updatedTime.HasValue)
        {
            return null;
        }
        else
        {
            return ToDateTime(t).AddLocalTime(updatedTime);
        }
    }

    /// <summary>
    /// Measures from midnight, e.g. 01:30 gives 5400 seconds; TotalMinutes below gives 90 for the
    /// same time, and neither ever returns null.
    /// </summary>
    public static double? TotalSeconds(this LocalTime t)
    {
        return LocalTime.Subtract(t, LocalTime.MinValue).ToDuration().TotalSeconds;
    }

    public static double? TotalMinutes(this LocalTime t)
    {
        return LocalTime.Subtract(t, LocalTime.MinValue).ToDuration().TotalMinutes;
    }

    /// <summary>
    /// Counts whole days only and is negative when end is before start, e.g. day 1 to day 11 of the
    /// same month gives 10.
    /// </summary>
    public static int TotalDaysBetween(this LocalDate start, LocalDate end)
    {
        var result = Period.Between(start, end, PeriodUnits.Days);
        return result.Days;
    }

    /// <summary>
    /// IsoDayOfWeek.None, or any other value outside the seven days, throws.
    /// </summary>
    public static DayOfWeek ToSystemDayOfWeek(this IsoDayOfWeek day)
    {
        switch (day)
        {
            case IsoDayOfWeek.Sunday:
                return DayOfWeek.Sunday;
            case IsoDayOfWeek.Monday:
                return DayOfWeek.Monday;
            case IsoDayOfWeek.Tuesday:
                return DayOfWeek.Tuesday;
            case IsoDayOfWeek.Wednesday:
                return DayOfWeek.Wednesday;
            case IsoDayOfWeek.Thursday:
                return DayOfWeek.Thursday;
            case IsoDayOfWeek.Friday:
                return DayOfWeek.Friday;
            case IsoDayOfWeek.Saturday:
                return DayOfWeek.Saturday;
            default:
                throw new Exception("Wrong input in IsoDayOfWeekToDayOfWeek");
        }
    }

    /// <summary>
    /// Not an extension method; a value outside the seven days maps to IsoDayOfWeek.None instead of
    /// throwing.
    /// </summary>
    public static IsoDayOfWeek ToIsoDayOfWeek(DayOfWeek day)
    {
        switch (day)
        {
            case DayOfWeek.Sunday:
                return IsoDayOfWeek.Sunday;
            case DayOfWeek.Monday:
                return IsoDayOfWeek.Monday;
            case DayOfWeek.Tuesday:
                return IsoDayOfWeek.Tuesday;
            case DayOfWeek.Wednesday:
                return IsoDayOfWeek.Wednesday;
            case DayOfWeek.Thursday:
                return IsoDayOfWeek.Thursday;
            case DayOfWeek.Friday:
                return IsoDayOfWeek.Friday;
            case DayOfWeek.Saturday:
                return IsoDayOfWeek.Saturday;
            default:
                return IsoDayOfWeek.None;
        }
    }

    /// <summary>
    /// A null is treated as missing, so the other value is returned, and null comes back only when
    /// both are null; Max follows the same rule.
    /// </summary>
    public static LocalTime? Min(LocalTime? a, LocalTime? b)
    {
        if (a is null || b is null)
        {
            return a ?? b;
        }

        return LocalTime.Min(a.Value, b.Value);
    }

    public static LocalTime? Max(LocalTime? a, LocalTime? b)
    {
        if (a is null || b is null)
        {
            return a ?? b;
        }

        return LocalTime.Max(a.Value, b.Value);
    }
}
