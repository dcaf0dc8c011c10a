using System;
using System.Buffers;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Maui.Graphics;
using Mindscape.Raygun4Net.AspNetCore;
using NodaTime;

namespace Cyritia.Main.Utility
{
    public static partial class Util
    {
        /// <summary>
        /// Raw version text returned by Version; VersionName passes it through
        /// GetFriendlyVersionName for display.
        /// </summary>
        private static readonly string _version;

        /// <summary>
        /// Character set searched in the revision text by GetFriendlyVersionName; the text from the
        /// first character found onward is kept.
        /// </summary>
        private static readonly SearchValues<char> _nonZeroDigit;

        /// <summary>
        /// Loose check: it matches when an '@' is followed somewhere later by a '.', so text with
        /// an '@' but no later dot fails, and nothing else about the address is checked.
        /// </summary>
        [GeneratedRegex(".*\\@.*\\..*")]
        private static partial Regex EmailAddressRegex();

        public static string Version => _version;

        /// <summary>
        /// null turns time output off, 0 accepts every level, and any other value accepts levels up
        /// to and including it; TimeOutputDebugLevelActive applies these rules.
        /// </summary>
        public static int? TimeOutputDebugLevel { get; set; }

        /// <summary>
        /// Second gate: even with a level set, nothing is written and no event is raised unless
        /// this is true. SetupTimeOutputDebug does not set it.
        /// </summary>
        public static bool PrintTimeoutToConsole { get; set; }

        /// <summary>
        /// Raised after each line is written to the console, with the same text, level and
        /// duration; exceptions from handlers are swallowed in WriteTimeOutputEntry.
        /// </summary>
        public static event TimeOutputLog? TimeOutputLogEvent;

        /// <summary>
        /// Example: with level 2 configured, calls at levels 1 and 2 pass and level 3 is skipped;
        /// with 0 configured, every level passes. Any level at or below a positive setting passes,
        /// negative levels included.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool TimeOutputDebugLevelActive(int level)
        {
            return TimeOutputDebugLevel != null && (TimeOutputDebugLevel == 0 || TimeOutputDebugLevel >= level) && PrintTimeoutToConsole;
        }

        /// <summary>
        /// Writes a line with no duration. The level check comes first, so an inactive level costs
        /// only that check and no string formatting.
        /// </summary>
        public static void AddTimeOutputDebug(int level, string message)
        {
            if (!TimeOutputDebugLevelActive(level))
            {
                return;
            }

            WriteTimeOutputEntry(level, message, null);
        }

        /// <summary>
        /// Segment timing: startTimestamp holds a Stopwatch.GetTimestamp value, and after writing
        /// it is reset to now, so a series of calls reports each step separately. When the level is
        /// inactive the timestamp is left unchanged, so a later active call reports the time since
        /// the last reset rather than since the previous call.
        /// </summary>
        public static void AddTimeOutputDebug(ref long startTimestamp, int level, string message)
        {
            if (!TimeOutputDebugLevelActive(level))
            {
                return;
            }

            // The cast truncates fractional milliseconds, e.g. 12.9 ms is reported as 12.
            var durationMs = (long)Stopwatch.GetElapsedTime(startTimestamp).TotalMilliseconds;
            WriteTimeOutputEntry(level, message, durationMs);
            // Taken after writing, so time spent on console output and event handlers counts
            // toward the next segment.
            startTimestamp = Stopwatch.GetTimestamp();
        }

        private static void WriteTimeOutputEntry(int level, string message, long? durationMs)
        {
            var line = FormatTimeOutputLine(level, message, durationMs);
            Console.WriteLine(line);

            // Copied to a local so that a handler removed between the null check and the call
            // cannot cause a null invocation.
            var timeOutputInformationCallback = TimeOutputLogEvent;
            if (timeOutputInformationCallback == null)
            {
                return;
            }

            // The long duration is narrowed to int by clamping, so a duration above int.MaxValue
            // milliseconds is reported as int.MaxValue instead of wrapping around.
            var queryTimeInformation = new TimeOutputInformation
            {
                Text = line,
                Level = level,
                Duration = durationMs is null
                    ? null
                    : (int)Math.Clamp(durationMs.Value, int.MinValue, int.MaxValue)
            };

            try
            {
                // With several handlers, an exception in one stops the remaining handlers for this
                // entry, because a multicast call aborts at the first throw; the catch only keeps
                // that exception from reaching the caller.
                timeOutputInformationCallback(queryTimeInformation);
            }
            catch
            {
                // Never let a profiler consumer break main flow.
            }
        }

        private static string FormatTimeOutputLine(int level, string message, long? durationMs)
        {
            // One dash per level shows nesting, and levels of 0 or below get no prefix. Example:
            // level 2, "Load rows", 42 gives "--Load rows\t42 ms"; without a duration it gives
            // "--Load rows".
            var prefix = level > 0 ? new string('-', level) : string.Empty;
            return durationMs is { } ms
                ? $"{prefix}{message}\t{ms} ms"
                : prefix + message;
        }

        /// <summary>
        /// Setup timeout debugging
        /// Usually "/timeoutputdebuglevel:999"
        /// </summary>
        public static void SetupTimeOutputDebug(ArgumentParser ap)
        {
            // When the switch is absent the current settings stay as they are. Whatever happens
            // here, PrintTimeoutToConsole must still be set for any output to appear.
            if (ap.Contains("/timeoutputdebuglevel"))
            {
                // A switch given with an empty value turns time output off.
                if (string.IsNullOrEmpty(ap.GetValue("/timeoutputdebuglevel")))
                {
                    TimeOutputDebugLevel = null;
                    Console.WriteLine("Using time output debug level none");
                }
                else
                {
                    // An integer value such as 3 limits output to levels 1 to 3; a value that is
                    // not an integer becomes 0, which accepts all levels.
                    if (int.TryParse(ap.GetValue("/timeoutputdebuglevel"), out var level))
                    {
                        TimeOutputDebugLevel = level;
                        Console.WriteLine($"Using time output debug level {level}");
                    }
                    else
                    {
                        TimeOutputDebugLevel = 0;
                        Console.WriteLine("Using time output debug level all");
                    }
                }
            }
        }

        public static string VersionName
        {
            get
            {
                return GetFriendlyVersionName(_version);
            }
        }

        /// <summary>
        /// Turns a numeric build number into a dotted display form; text that does not parse, or
        /// that is at or below the threshold, is returned as given. Trace for "98765432.5": major
        /// 9876, minor 54, build 32, revision 0.5.
        /// </summary>
        public static string GetFriendlyVersionName(string version)
        {
            // NumberStyles.Any with invariant info makes '.' the decimal point whatever the
            // current culture is, so "98765432.5" parses the same everywhere.
            if (decimal.TryParse(
                version,
                NumberStyles.Any,
                NumberFormatInfo.InvariantInfo,
                out var intVersion))
            {
                if (intVersion > 20161100)
                {
                    // Example: floor(98765432.5 / 10000) = floor(9876.54325) = 9876.
                    decimal major = Math.Floor(intVersion / 10000);
                    // Example: floor((98765432.5 - 98760000) / 100) = floor(54.325) = 54.
                    decimal minor = Math.Floor((intVersion - major * 10000) / 100);
                    // Example: floor(98765432.5 - 98760000 - 5400) = floor(32.5) = 32.
                    decimal build = Math.Floor(intVersion - major * 10000 - minor * 100);
                    // What is left is the fractional part, 0.5 in the example.
                    decimal revision = intVersion - major * 10000 - minor * 100 - build;

                    var strRevision = revision.ToString();

                    // When the dot is second to last (exactly one digit after it), the leading
                    // "0." of the revision text is cut, so "0.5" becomes "5". With more fraction
                    // digits the text keeps its "0." here and only the search below shortens it.
                    if (version.IndexOf('.') == version.Length - 2)
                    {
                        strRevision = strRevision.Substring(2);
                    }

                    // Keeps the text from the first character found in _nonZeroDigit; if none is
                    // found the revision becomes "00".
                    var nonZero = strRevision.AsSpan().IndexOfAny(_nonZeroDigit);

                    if (nonZero == -1)
                    {
                        strRevision = "00";
                    }
                    else
                    {
                        strRevision = strRevision.Substring(nonZero,
                                                            strRevision.Length - nonZero);
                    }

                    // Pads to at least two characters, e.g. "5" becomes "05".
                    if (strRevision.Length < 2)
                    {
                        strRevision = "0" + strRevision;
                    }

                    // A build of 0 leaves the build part out. For the example, if the revision
                    // text stays "5" this gives "9876.54-32.05"; with build 0 the form would be
                    // "9876.54.05".
                    return build > 0
                        ? $"{major}.{minor:00}-{build:00}.{strRevision}"
                        : $"{major}.{minor:00}.{strRevision}";
                }
            }

            return version;
        }

        /// <summary>
        /// Convert.ToBoolean accepts bools, numbers (nonzero is true) and the strings
        /// "True"/"False" in any letter case; other strings throw FormatException.
        /// </summary>
        public static bool CheckForNullBool(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return false;
            }

            return Convert.ToBoolean(value);
        }

        /// <summary>
        /// Missing values become default(DateTime), i.e. DateTime.MinValue, which
        /// GetShortDateString and GetDateTimeString later show as an empty string. Strings are
        /// parsed with the current culture.
        /// </summary>
        public static DateTime CheckForNullDate(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return default;
            }

            return Convert.ToDateTime(value);
        }

        /// <summary>
        /// Like CheckForNullDate, but a missing value stays null so callers can tell it apart from
        /// a real DateTime.MinValue.
        /// </summary>
        public static DateTime? CheckForNullableDate(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }

            return Convert.ToDateTime(value);
        }

        /// <summary>
        /// Accepts a TimeSpan or DateTime, converted with the ToNodaLocalTime extensions, or a
        /// LocalTime as is; any other non-null type, such as a string, gives null instead of
        /// throwing.
        /// </summary>
        public static LocalTime? CheckForNullableLocalTime(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }

            if (value is TimeSpan)
            {
                var ts = (TimeSpan)value;
                return ts.ToNodaLocalTime();
            }
            else if (value is DateTime)
            {
                var dt = (DateTime)value;
                return dt.ToNodaLocalTime();
            }
            else if (value is LocalTime)
            {
                return (LocalTime)value;
            }

            return null;
        }
        /// <summary>
        /// Accepts a DateTime, converted with ToNodaLocalDate, or a LocalDate as is; other types
        /// give null instead of throwing.
        /// </summary>
        public static LocalDate? CheckForNullableLocalDate(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }

            if (value is DateTime)
            {
                var dt = (DateTime)value;
                return dt.ToNodaLocalDate();
            }
            else if (value is LocalDate)
            {
                return (LocalDate)value;
            }

            return null;
        }

        /// <summary>
        /// Missing or unsupported values become default(LocalDate) instead of null or an exception.
        /// </summary>
        public static LocalDate CheckForNullLocalDate(object value)
        {
            return CheckForNullableLocalDate(value) ?? default;
        }

        /// <summary>
        /// Missing or unsupported values become default(LocalTime), i.e. midnight.
        /// </summary>
        public static LocalTime CheckForNullLocalTime(object value)
        {
            return CheckForNullableLocalTime(value) ?? default;
        }

        /// <summary>
        /// This is an unboxing cast, so anything other than a boxed TimeSpan, such as a DateTime or
        /// a string, throws InvalidCastException.
        /// </summary>
        public static TimeSpan? CheckForNullableTime(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }

            return (TimeSpan)value;
        }

        public static decimal CheckForNullDecimal(object value)
        {
            return CheckForNullDecimal(value, 0);
        }

        /// <summary>
        /// Convert.ToDecimal reads strings with the current culture, unlike
        /// CheckForNullableDecimal, which uses the invariant culture: under a comma-decimal culture
        /// "1,5" gives 1.5 here but 15 there, where the comma is taken as a thousands separator.
        /// </summary>
        public static decimal CheckForNullDecimal(object value, decimal alternateResult)
        {
            if (value == null || value == DBNull.Value)
            {
                return alternateResult;
            }

            return Convert.ToDecimal(value);
        }

        public static decimal? CheckForNullableDecimal(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }

            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Display text with at least two decimals, falling back to full precision so that tiny
        /// fractions are not hidden. Empty string input returns "" instead of reaching
        /// Convert.ToDecimal, which would throw FormatException.
        /// </summary>
        public static string CheckForNullDecimalStr(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }

            if (value is string && (string)value == "")
            {
                return "";
            }

            var val = Convert.ToDecimal(value);
            var floorOfVal = Math.Floor(val);

            // A fraction of 0 or at least 0.01 uses "#0.00#": 5 gives "5.00", 5.125 gives "5.125",
            // 5.1234 gives "5.123". A smaller nonzero fraction such as 5.0004 takes the plain
            // ToString, giving "5.0004" instead of "5.00". Floor rounds down, so -1.0004 has a
            // fraction of 0.9996 and takes the formatted branch.
            if (val - floorOfVal == 0 || val - floorOfVal >= (decimal).01)
            {
                return val.ToString("#0.00#");
            }
            else
            {
                return val.ToString();
            }
        }

        public static string CheckForNullDecimalTwoDecimalsStr(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }

            // Two to six decimals with the current culture's separator: 3 gives "3.00" and
            // 1.23456789 gives "1.234568".
            return Convert.ToDecimal(value).ToString("#0.00####");
        }

        public static string CheckForNullDecimalSpaceString(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }

            // N0 adds the current culture's group separators and rounds away decimals, e.g.
            // 1234567.6 gives "1,234,568" under en-US.
            return Convert.ToDecimal(value).ToString("N0");
        }

        public static string CheckForNullDecimalNoDecimalsStr(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }

            // No decimals and no group separators; the value is rounded, e.g. 12.6 gives "13".
            return Convert.ToDecimal(value).ToString("#0");
        }

        /// <summary>
        /// Like the "#0.00#" branch of CheckForNullDecimalStr, except that a value equal to zero
        /// (0, 0.00) gives an empty string.
        /// </summary>
        public static string CheckForNullDecimalTwoDecimalsStrZeroIsEmpty(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }

            var val = Convert.ToDecimal(value);

            if (val == 0)
            {
                return "";
            }
            else
            {
                return val.ToString("#0.00#");
            }
        }

        /// <summary>
        /// Convert.ToInt32 rounds doubles and decimals to the nearest integer, with ties to even
        /// (2.5 gives 2); strings are parsed with the current culture, and values out of range
        /// throw OverflowException.
        /// </summary>
        public static int CheckForNullInteger(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }

            return Convert.ToInt32(value);
        }

        /// <summary>
        /// Same conversion rules as the one-argument overload; only the result for null or DBNull
        /// differs.
        /// </summary>
        public static int CheckForNullInteger(object value, int alternativeResult)
        {
            if (value == null || value == DBNull.Value)
            {
                return alternativeResult;
            }

            return Convert.ToInt32(value);
        }
        public static int? CheckForNullableInteger(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }

            return Convert.ToInt32(value);
        }
        public static bool? CheckForNullableBool(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }

            return Convert.ToBoolean(value);
        }

        /// <summary>
        /// Uses ToString rather than an integer conversion, so any type passes through as text: 3.5
        /// gives "3.5".
        /// </summary>
        public static string CheckForNullIntegerStr(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }

            return value.ToString();
        }

        public static string CheckForNullString(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }

            return Convert.ToString(value);
        }

        public static string? CheckForNullableString(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }

            return Convert.ToString(value);
        }

        public static bool TryGetValidUri(string value, out Uri? uri)
        {
            uri = null;

            if (Uri.TryCreate(value, UriKind.Absolute, out var createdUri))
            {
                if (createdUri.Scheme == Uri.UriSchemeHttp || createdUri.Scheme == Uri.UriSchemeHttps)
                {
                    uri = createdUri;
                    return true;
                }
            }

            return false;
        }

        public static byte[]? CheckForNullableByteArray(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }

            // Direct cast, so any value that is not a byte[] throws InvalidCastException.
            return (byte[])value;
        }

        public static Color CheckForNullColor(object value)
        {
            // `as int?` gives null for anything that is not a boxed int (DBNull, long, string),
            // which ends as Transparent.
            return GetColor(value as int?) ?? Colors.Transparent;
        }

        public static Color? CheckForNullableColor(object value)
        {
            return GetColor(value as int?);
        }

        /// <summary>
        /// The int is written as eight hex digits and parsed by Color.FromArgb, e.g. 0x7F00FF00
        /// gives "7F00FF00" and negative values appear in two's complement (-1 gives "FFFFFFFF"). A
        /// color that IsEmpty reports as empty is replaced with White.
        /// </summary>
        public static Color? GetColor(int? color)
        {
            if (color is null) { return null; }

            var c = Color.FromArgb($"{color:X8}");
            if (c.IsEmpty())
            {
                return Colors.White;
            }
            else
            {
                return c;
            }
        }

        /// <summary>
        /// Example: a factor of 1.25 gives 125.
        /// </summary>
        public static decimal FactorToPercentAbsolute(decimal factor)
        {
            return factor * 100;
        }

        /// <summary>
        /// Example: a factor of 1.25 gives 25, i.e. the change relative to 1.
        /// </summary>
        public static decimal FactorToPercentRelative(decimal factor)
        {
            return (factor - 1) * 100;
        }

        /// <summary>
        /// Example: 25 percent gives a factor of 0.25.
        /// </summary>
        public static decimal PercentToFactorAbsolute(decimal percent)
        {
            return percent / 100;
        }

        /// <summary>
        /// Example: 25 percent gives a factor of 1.25, the inverse of FactorToPercentRelative.
        /// </summary>
        public static decimal PercentToFactorRelative(decimal percent)
        {
            return percent / 100 + 1;
        }

        /// <summary>
        /// Converts a user search with '*' and '?' wildcards into a SQL LIKE pattern,
        /// bracket-escaping the characters LIKE treats specially. Example: "50%*a_b" gives
        /// "50[%]%a[_]b". Null is treated as empty.
        /// </summary>
        public static string GetSearchLikeString(string str)
        {
            if (str == null)
            {
                str = "";
            }

            var outStr = new StringBuilder();

            for (int i = 0; i < str.Length; i++)
            {
                // Each character is compared as a one-character string. LIKE metacharacters typed
                // by the user are escaped first, so a literal '%' stays literal while '*' becomes
                // the '%' wildcard.
                switch (str.Substring(i, 1))
                {
                    case "[":
                        outStr.Append("[[]");
                        continue;

                    case "]":
                        outStr.Append("[]]");
                        continue;

                    case "%":
                        outStr.Append("[%]");
                        continue;

                    case "_":
                        outStr.Append("[_]");
                        continue;

                    case "*":
                        outStr.Append('%');
                        continue;

                    case "?":
                        outStr.Append('_');
                        continue;
                }

                outStr.Append(str.AsSpan(i, 1));
            }

            return outStr.ToString();
        }

        /// <summary>
        /// Reverses GetSearchLikeString. Trace for "50[%]%a[_]b": the '[' at index 2 is dropped
        /// because index 4 is ']', the '%' between brackets is kept literally, that ']' is dropped
        /// because index 2 is '[', and the free '%' becomes '*', giving "50%*a_b".
        /// </summary>
        public static string RestoreSearchLikeString(string str)
        {
            if (str == null)
            {
                str = "";
            }

            var outStr = new StringBuilder();

            for (int i = 0; i < str.Length; i++)
            {
                switch (str.Substring(i, 1))
                {
                    case "%":

                        // A '%' or '_' directly between '[' and ']' was escaped and is kept
                        // literally; otherwise it was a wildcard and goes back to '*' or '?'.
                        if (i > 0 && i < str.Length - 1
                                  && str.Substring(i - 1, 1) == "["
                                  && str.Substring(i + 1, 1) == "]")
                        {
                            outStr.Append('%');
                            continue;
                        }

                        outStr.Append('*');
                        continue;

                    case "_":

                        if (i > 0 && i < str.Length - 1
                                  && str.Substring(i - 1, 1) == "["
                                  && str.Substring(i + 1, 1) == "]")
                        {
                            outStr.Append('_');
                            continue;
                        }

                        outStr.Append('?');
                        continue;

                    case "[":

                        // A '[' whose character two positions ahead is ']' opens an escape and is
                        // dropped (appending "" adds nothing); a lone '[' falls through and is
                        // kept. For "[[]" only the middle '[' survives, giving "[".
                        if (str.Length > i + 2
                            && str.Substring(i + 2, 1) == "]")
                        {
                            outStr.Append("");
                            continue;
                        }

                        break;

                    case "]":

                        // A ']' two positions after a '[' closes an escape and is dropped. For
                        // "[]]" the first ']' has no '[' two before it and is kept, giving "]".
                        if (i >= 2 && str.Substring(i - 2, 1) == "[")
                        {
                            outStr.Append("");
                            continue;
                        }

                        break;
                }

                outStr.Append(str.AsSpan(i, 1));
            }

            return outStr.ToString();
        }

        /// <summary>
        /// Length without the wildcards, e.g. "ab*?" gives 2.
        /// </summary>
        public static int GetSearchLikeStringLength(string str)
        {
            if (str == null)
            {
                str = "";
            }

            str = str.Replace("*", "");
            str = str.Replace("?", "");

            return str.Length;
        }

        /// <summary>
        /// Only '*' and '?' count; SQL wildcards such as '%' do not.
        /// </summary>
        public static bool SearchStringContainsWildchars(string str)
        {
            if (str == null)
            {
                str = "";
            }

            if (str.Contains('*'))
            {
                return true;
            }

            if (str.Contains('?'))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes the LIKE wildcards '%' and '_' and both slash characters, e.g. "a_b/c%" gives
        /// "abc". Null is treated as empty.
        /// </summary>
        public static string GetCleanString(string str)
        {
            if (str == null)
            {
                str = "";
            }

            str = str.Replace("%", "");
            str = str.Replace("_", "");
            str = str.Replace("/", "");
            str = str.Replace("\\", "");
            return str;
        }

        public static string CleanPhoneNumberString(string number)
        {
            // Remove all characters except numbers, ',', ';' and '+'
            StringBuilder newNumber = new StringBuilder();

            if (string.IsNullOrEmpty(number))
            {
                return "";
            }

            var testStr = number;

            for (int i = 0; i < testStr.Length; i++)
            {
                var c = testStr[i];

                // IsNumeric(c) binds to IsNumeric(object), which checks the character's
                // one-character text, so digits pass and other characters fail. Example: "+46
                // (0)70-12,3" gives "+4607012,3".
                if (IsNumeric(c) || c == ',' || c == ';' || c == '+')
                {
                    newNumber.Append(c);
                }
            }

            return newNumber.ToString();
        }

        /// <summary>
        /// Builds a new list on every call, so callers may change it without affecting one another.
        /// </summary>
        public static List<string> GetCommonPreferredRoutes()
        {
            return new List<string>()
            {
                "BK_1",
                "BK_2",
                "BK_3",
                "BK_4",
                "HAZARDOUS_GOODS",
                "TRUCK_UNSPECIFIED",
                "TUNNEL_RESTRICTION_CODE_B",
                "TUNNEL_RESTRICTION_CODE_C",
                "TUNNEL_RESTRICTION_CODE_D",
                "TUNNEL_RESTRICTION_CODE_E",
                "LOCAL_TRANSPORTATION",
                "DE_LONG_TRUCK",
                "NL_LONG_TRUCK",
                "HERE_FUNCTIONAL_ROAD_CLASS_1_OVERRIDE",
                "HERE_FUNCTIONAL_ROAD_CLASS_2_OVERRIDE",
                "PRIVATE_ROADS"
            };
        }

        /// <summary>
        /// Only the first table is checked: a set whose first table has no rows counts as empty
        /// even if later tables have rows.
        /// </summary>
        public static bool DataSetEmpty(DataSet ds)
        {
            if (ds == null)
            {
                return true;
            }
            if (ds.Tables.Count == 0)
            {
                return true;
            }
            if (ds.Tables[0].Rows.Count == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Beyond the null and no-table cases, only an in-range table with zero rows counts as
        /// empty; an index outside the table range returns false.
        /// </summary>
        public static bool DataSetEmpty(DataSet ds, int index)
        {
            if (ds == null)
            {
                return true;
            }
            if (ds.Tables.Count == 0)
            {
                return true;
            }
            if (index >= 0 & index < ds.Tables.Count && ds.Tables[index].Rows.Count == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only a null set or one without tables counts; tables that have no rows still make this
        /// false.
        /// </summary>
        public static bool DataSetNothing(DataSet ds)
        {
            if (ds == null)
            {
                return true;
            }
            if (ds.Tables.Count == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Joins the four parts with ':', e.g. "S", "R", "1001", "2" gives "S:R:1001:2"; the 7 is
        /// only the builder's starting capacity.
        /// </summary>
        public static string GetEdiOrderNumberFromId(string sender, string receiver, string orderId, string orderSubId)
        {
            var result = new StringBuilder(sender.ToString(), 7);
            result.Append(':');
            result.Append(receiver);
            result.Append(':');
            result.Append(orderId);
            result.Append(':');
            result.Append(orderSubId);
            return result.ToString();
        }

        /// <summary>
        /// Fewer than four parts returns false with the ref arguments unchanged. Parts after the
        /// fourth are ignored, so a ':' inside a field does not survive a round trip through
        /// GetEdiOrderNumberFromId.
        /// </summary>
        public static bool GetIdFromEdiOrderNumber(string orderNumber, ref string sender, ref string receiver, ref string orderId, ref string orderSubId)
        {
            var strArray = orderNumber.Split(':');
            if (strArray.Length < 4)
            {
                return false;
            }
            sender = strArray[0];
            receiver = strArray[1];
            orderId = strArray[2];
            orderSubId = strArray[3];
            return true;
        }

        public static string GetKeyFromId(int id)
        {
            return Convert.ToString(id);
        }

        /// <summary>
        /// Convert.ToInt32 throws FormatException for text that is not an integer; a null key gives
        /// 0.
        /// </summary>
        public static int GetIdFromKey(string key)
        {
            return Convert.ToInt32(key);
        }

        public static List<int> GetIdListFromKey(string key)
        {
            var list = new List<int>();
            list.Add(Convert.ToInt32(key));
            return list;
        }

        public static List<int> GetIdListFromId(int id)
        {
            var list = new List<int>();
            list.Add(id);
            return list;
        }

        /// <summary>
        /// Ids joined with '-', e.g. (1, 2) gives "1-2". A negative id adds another '-', which the
        /// GetIdFromKey parsers reject or misread.
        /// </summary>
        public static string GetKeyFromId(int id1, int id2)
        {
            return id1.ToString() + "-" + id2.ToString();
        }

        public static string GetKeyFromId(int id1, int id2, string id3)
        {
            return id1.ToString() + "-" + id2.ToString() + "-" + id3;
        }

        public static string GetKeyFromId(int id1, int id2, int id3)
        {
            return id1.ToString() + "-" + id2.ToString() + "-" + id3.ToString();
        }

        /// <summary>
        /// Example: (1, 2, 3, 4) gives "1-2-3-4"; the builder's capacity is only a starting size.
        /// </summary>
        public static string GetKeyFromId(int id1, int id2, int id3, int id4)
        {
            var result = new StringBuilder(id1.ToString(), 7);
            result.Append('-');
            result.Append(id2);
            result.Append('-');
            result.Append(id3);
            result.Append('-');
            result.Append(id4);
            return result.ToString();
        }

        public static string GetKeyFromId(int id1, int id2, int id3, int id4, int id5)
        {
            var result = new StringBuilder(id1.ToString(), 9);
            result.Append('-');
            result.Append(id2);
            result.Append('-');
            result.Append(id3);
            result.Append('-');
            result.Append(id4);
            result.Append('-');
            result.Append(id5);
            return result.ToString();
        }

        public static string GetKeyFromId(int id1, int id2, int id3, int id4, int id5, int id6)
        {
            var result = new StringBuilder(id1.ToString(), 11);
            result.Append('-');
            result.Append(id2);
            result.Append('-');
            result.Append(id3);
            result.Append('-');
            result.Append(id4);
            result.Append('-');
            result.Append(id5);
            result.Append('-');
            result.Append(id6);
            return result.ToString();
        }

        /// <summary>
        /// Splits at the first '-', e.g. "12-34" gives 12 and 34. Failures return false, but the
        /// ref values are only partly kept: for "12-x" id1 is already 12 when the second conversion
        /// throws. A leading minus, as in "-5-3", splits at index 0, the empty first part throws,
        /// and the result is false.
        /// </summary>
        public static bool GetIdFromKey(string key, ref int id1, ref int id2)
        {
            var dashIndex = 0;
            try
            {
                if (string.IsNullOrEmpty(key))
                {
                    return false;
                }

                dashIndex = key.IndexOf('-');
                id1 = Convert.ToInt32(key.Substring(0, dashIndex));
                id2 = Convert.ToInt32(key.Substring(dashIndex + 1, key.Length - dashIndex - 1));
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Needs exactly three parts; a negative id yields extra parts and returns false. A null
        /// key throws inside the try and also returns false, with all ids set to 0.
        /// </summary>
        public static bool GetIdFromKey(string key, out int id1, out int id2, out int id3)
        {
            try
            {
                var strArray = key.Split('-');
                if (strArray.Length != 3)
                {
                    id1 = 0;
                    id2 = 0;
                    id3 = 0;
                    return false;
                }
                id1 = Convert.ToInt32(strArray[0]);
                id2 = Convert.ToInt32(strArray[1]);
                id3 = Convert.ToInt32(strArray[2]);
                return true;
            }
            catch
            {
                id1 = 0;
                id2 = 0;
                id3 = 0;
                return false;
            }
        }

        /// <summary>
        /// Like the three-int overload, but the third part is kept as text, so it can be anything
        /// without a '-'.
        /// </summary>
        public static bool GetIdFromKey(string key, out int id1, out int id2, out string id3)
        {
            try
            {
                var strArray = key.Split('-');
                if (strArray.Length != 3)
                {
                    id1 = 0;
                    id2 = 0;
                    id3 = "";
                    return false;
                }
                id1 = Convert.ToInt32(strArray[0]);
                id2 = Convert.ToInt32(strArray[1]);
                id3 = strArray[2];
                return true;
            }
            catch
            {
                id1 = 0;
                id2 = 0;
                id3 = "";
                return false;
            }
        }

        /// <summary>
        /// Needs exactly four '-'-separated integers; any other count or an unparsable part returns
        /// false with all ids 0.
        /// </summary>
        public static bool GetIdFromKey(string key, out int id1, out int id2, out int id3, out int id4)
        {
            try
            {
                var strArray = key.Split("-".ToCharArray());
                if (strArray.Length != 4)
                {
                    id1 = 0;
                    id2 = 0;
                    id3 = 0;
                    id4 = 0;
                    return false;
                }
                id1 = Convert.ToInt32(strArray[0]);
                id2 = Convert.ToInt32(strArray[1]);
                id3 = Convert.ToInt32(strArray[2]);
                id4 = Convert.ToInt32(strArray[3]);
                return true;
            }
            catch
            {
                id1 = 0;
                id2 = 0;
                id3 = 0;
                id4 = 0;
                return false;
            }
        }

        /// <summary>
        /// Parses with en-US rules whatever the current culture is: "1,234.5" is true and "1.234,5"
        /// false. A new CultureInfo is created on every call.
        /// </summary>
        public static bool IsNumericEnUS(string s)
        {
            var culture = new CultureInfo("en-US");

            if (!double.TryParse(s, NumberStyles.Number, culture.NumberFormat, out var result))
            {
                return false;
            }

            return !double.IsNaN(result);
        }

        /// <summary>
        /// Uses the current culture and integer style, so " 42 " and "+7" pass while "1.0" and
        /// "1e3" fail.
        /// </summary>
        public static bool IsInt(string s)
        {
            return int.TryParse(s, NumberStyles.Integer, NumberFormatInfo.CurrentInfo, out _);
        }

        /// <summary>
        /// Uses Convert.ToInt32 instead of parsing, so it answers whether the value can be
        /// converted: the double 3.7 passes (it would become 4) while the string "3.7" throws
        /// FormatException and fails; overflow also fails.
        /// </summary>
        public static bool IsInt(object o)
        {
            int result = 0;

            try
            {
                if (o == DBNull.Value)
                {
                    return false;
                }
                if (o == null)
                {
                    return false;
                }
                if (o.ToString() == string.Empty)
                {
                    return false;
                }

                result = Convert.ToInt32(o);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes only one leading '=': "=1+2" gives "1+2" and "==1" gives "=1".
        /// </summary>
        public static string CleanCalculatorEqualSign(string s)
        {
            return s.StartsWith('=') ? s[1..] : s;
        }

        public static bool IsEmailAddress(string s)
        {
            // Match(...).Length is greater than 0 exactly when the pattern matched, since any
            // match includes at least the '@' and the '.'.
            return EmailAddressRegex().Match(s).Length > 0;
        }

        /// <summary>
        /// Path.GetExtension takes only the last extension: "report.final.PDF" gives ".PDF" and
        /// passes, while "archive.tar.gz" gives ".GZ" and fails. A name without an extension gives
        /// "" and fails.
        /// </summary>
        public static bool IsApprovedAttachmentExtension(string filename)
        {
            if(string.IsNullOrEmpty(filename))
            {
                return false;
            }

            return approvedExtensions.Contains(Path.GetExtension(filename).ToUpper()); 
        }


        /// <summary>
        /// Entries are upper case, and List.Contains compares exactly, which is why the extension
        /// is upper-cased before the lookup.
        /// </summary>
        static readonly List<string> approvedExtensions = 
        [
            ".JPEG",
            ".JPG",
            ".PNG",
            ".GIF",
            ".PDF",
            ".DOC",
            ".DOCX",
            ".XLS",
            ".XLSX",
            ".PPT",
            ".PPTX",
            ".ZIP",
            ".CSV",
            ".TXT",
            ".HTML",
            ".HTM",
            ".RTF",
            ".ED",
            ".XML"
        ];

        /// <summary>
        /// NumberStyles.Number allows a sign, thousands separators, a decimal point and surrounding
        /// whitespace, but no exponent or currency symbol: under en-US "-1,234.5" is true and "1e5"
        /// false. The NaN check rejects a parsed NaN.
        /// </summary>
        public static bool IsNumeric(string s)
        {
            if (!double.TryParse(s, NumberStyles.Number, NumberFormatInfo.CurrentInfo, out var result))
            {
                return false;
            }

            return !double.IsNaN(result);
        }

        /// <summary>
        /// True when the first piece produced by NumberSplitRegex passes IsNumeric; an empty string
        /// splits into one empty piece and gives false.
        /// </summary>
        public static bool StartWithNumber(string s)
        {
            var arr = NumberSplitRegex().Split(s);

            if (IsNumeric(arr[0]))
            {
                return true;
            }

            return false;
        }

        [GeneratedRegex(@"[^\\p{L}0-9']+")]
        private static partial Regex NumberSplitRegex();

        /// <summary>
        /// Exact runtime types; a boxed nullable arrives as its underlying type, so int? values
        /// match too.
        /// </summary>
        private static readonly HashSet<Type> _numericTypes =
        [
            typeof(byte),
            typeof(sbyte),
            typeof(short),
            typeof(ushort),
            typeof(int),
            typeof(uint),
            typeof(long),
            typeof(ulong),
            typeof(float),
            typeof(double),
            typeof(decimal)
        ];

        /// <summary>
        /// A boxed numeric type or an enum over a numeric type is true without parsing; DBNull and
        /// byte[] are false; anything else is judged by its ToString text. So true (a bool) gives
        /// "True" and false, while the char '7' gives "7" and true.
        /// </summary>
        public static bool IsNumeric(object? o)
        {
            if (o == null)
            {
                return false;
            }
            if (_numericTypes.Contains(o.GetType()))
            {
                return true;
            }
            if (o is Enum && _numericTypes.Contains(Enum.GetUnderlyingType(o.GetType())))
            {
                return true;
            }
            if (o == null)
            {
                return false;
            }
            if (o == DBNull.Value)
            {
                return false;
            }
            if (o is byte[])
            {
                return false;
            }

            return IsNumeric(o.ToString());
        }

        public static bool IsDate(string s)
        {
            if (s == null)
            {
                return false;
            }

            // Parses with the current culture's date formats.
            return DateTime.TryParse(s, out _);
        }

        /// <summary>
        /// Strings go to the TryParse overload so that a bad string doesn't throw inside Convert.
        /// Other values rely on Convert.ToDateTime: a DateTime gives true, while an int throws
        /// InvalidCastException and gives false.
        /// </summary>
        public static bool IsDate(object obj)
        {
            DateTime result;
            result = new DateTime();

            // Prevent unnecessary exceptions
            // Types known to fail is handled here
            if (typeof(string) == obj.GetType())
            {
                return IsDate(Convert.ToString(obj));
            }

            try
            {
                result = Convert.ToDateTime(obj);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// An empty string counts as valid, so the field can be left empty. MailAddress also
        /// accepts a display-name form, i.e. a name followed by an address in angle brackets, so
        /// such text is accepted too.
        /// </summary>
        public static bool CheckEmailFormat(string str)
        {
            if (str == "")
            {
                return true;
            }

            try
            {
                var m = new MailAddress(str);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Accepts empty text or an integer of at most five characters: "12345" passes while
        /// "123456" and "12a" fail.
        /// </summary>
        public static bool CheckZipCodeFormat(string str)
        {
            // No zipcode is allowed
            if (str == "")
            {
                return true;
            }

            // Max length 5 numbers
            if (int.TryParse(str, out _) && str.Length <= 5)
            {
                return true;
            }
            return false;
        }

        public static string GetTimeString(DateTime? d)
        {
            if (d.HasValue)
            {
                // Uses the current culture's short time pattern.
                return d.Value.ToShortTimeString();
            }
            else
            {
                return "";
            }
        }

        public static string GetFirstLineFromMultiLineString(string str)
        {
            // Environment.NewLine is used as the regex pattern, so only the platform's own line
            // ending splits the text; on Windows a text that uses bare "\n" comes back whole.
            var lines = Regex.Split(str, Environment.NewLine);

            if (lines.Length > 0)
            {
                return lines[0];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// The pattern is a regular expression, so characters such as '.' or '|' must be escaped to
        /// split on them literally.
        /// </summary>
        public static string[] Split(string str, string pattern)
        {
            return Regex.Split(str, pattern);
        }

        /// <summary>
        /// Fixed-width pieces with a shorter last piece: "abcdefg" with 3 gives "abc", "def", "g";
        /// an empty string gives an empty array.
        /// </summary>
        public static string[] Split(string str, int length)
        {
            var i = 0;
            string str1 = null;

            var list = new ArrayList();

            for (i = 0; i < str.Length; i += length)
            {
                if (i + length < str.Length)
                {
                    str1 = str.Substring(i, length);
                }
                else
                {
                    str1 = str.Substring(i);
                }

                list.Add(str1);
            }

            return (string[])list.ToArray(typeof(string));
        }

        /// <summary>
        /// null stays null; otherwise the text is cut to at most MaxLen characters, e.g. "abcdef"
        /// with 3 gives "abc".
        /// </summary>
        public static string? StringWithMaxLength(string? str, int MaxLen)
        {
            return str?.Substring(0, Math.Min(str.Length, MaxLen));
        }

        /// <summary>
        /// Lazy iterator. Each piece is trimmed after cutting, so pieces can be shorter than
        /// chunkSize and a whitespace-only piece becomes "": "ab cd" with 3 gives "ab" and "cd". An
        /// empty text yields nothing.
        /// </summary>
        public static IEnumerable<string> SplitStringIntoChunks(string text, int chunkSize)
        {
            var offset = 0;
            while (offset < text.Length)
            {
                var size = Math.Min(chunkSize, text.Length - offset);
                yield return text.Substring(offset, size).Trim();
                offset += size;
            }
        }

        /// <summary>
        /// Produces "Lastname, Firstname". Only when both are missing is the result ""; with one
        /// missing the comma stays, giving "Lastname, " or ", Firstname".
        /// </summary>
        public static string MergeNames(object Firstname, object Lastname)
        {
            if (Firstname == null || Firstname == DBNull.Value)
            {
                if (Lastname == null || Lastname == DBNull.Value)
                {
                    return "";
                }
            }

            return Util.CheckForNullString(Lastname)
                + ", "
                + Util.CheckForNullString(Firstname);
        }

        /// <summary>
        /// Characters that ContainsMathSymbols looks for.
        /// </summary>
        private static readonly char[] anyOf;

        public static bool ContainsMathSymbols(string value)
        {
            return value.IndexOfAny(anyOf) > 0;
        }

        /// <summary>
        /// Blank entries (null, empty or whitespace only) are skipped, so ("-", "a", " ", null,
        /// "b") gives "a-b". A string array argument picks the string[] overload.
        /// </summary>
        public static string JoinNotEmpty(string separator, params IEnumerable<string> values)
        {
            return string.Join(separator, values.Where(v => !string.IsNullOrWhiteSpace(v)));
        }

        public static string JoinNotEmpty(string separator, params string[] values)
        {
            return string.Join(separator, values.Where(v => !string.IsNullOrWhiteSpace(v)));
        }

        /// <summary>
        /// Monday-based week start, with the time of day kept. Sunday has DayOfWeek 0, so the
        /// offset is -1 + 7 = 6 days back to Monday; Monday gives an offset of 0.
        /// </summary>
        public static DateTime FirstDayOfWeek(DateTime aDate)
        {
            int intDayOfWeekNum;
            intDayOfWeekNum = Convert.ToInt32(aDate.DayOfWeek) - 1;
            if (intDayOfWeekNum < 0)
            {
                intDayOfWeekNum = intDayOfWeekNum + 7;
            }
            return aDate.AddDays(-intDayOfWeekNum);
        }

        /// <summary>
        /// Moving to the Thursday of the same Monday-to-Sunday week makes the week's year match ISO
        /// 8601: Sunday goes back 3 days, Monday forward 3, Thursday stays. GetWeekOfYear with
        /// FirstFourDayWeek and Monday then numbers it, so days near the turn of the year may get
        /// week 52, 53 or 1.
        /// </summary>
        public static int GetWeekNumber_ISO8601(DateTime date)
        {
            int correction = (date.DayOfWeek == DayOfWeek.Sunday) ? -3 : 4 - (int)date.DayOfWeek;
            date = date.AddDays(correction);
            CultureInfo ciCurr = CultureInfo.CurrentCulture;
            int weekNum = ciCurr.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
            return weekNum;
        }

        public static DateTime FirstDayOfMonth(DateTime aDate)
        {
            // Drops the time of day, and the result's Kind is Unspecified whatever Kind the input
            // had.
            return new DateTime(aDate.Year, aDate.Month, 1);
        }

        public static DateTime FirstDayOfYear(DateTime aDate)
        {
            DateTime dtFirstDay;
            dtFirstDay = new DateTime(aDate.Year, 1, 1);
            return dtFirstDay;
        }

        /// <summary>
        /// DateTime.MinValue means "not set" and gives "". In this custom format ':' stands for the
        /// current culture's time separator.
        /// </summary>
        public static string GetDateTimeString(DateTime d)
        {
            if (d == default)
            {
                return "";
            }
            else
            {
                return d.ToString("yyyy-MM-dd HH:mm");
            }
        }

        /// <summary>
        /// A null part becomes empty text, so two nulls give a single space; the date and time are
        /// formatted by ToShortDateString and ToShortTimeString extensions.
        /// </summary>
        public static string GetDateTimeString(LocalDate? date, LocalTime? time)
        {
            return date?.ToShortDateString() + " " + time?.ToShortTimeString();
        }

        /// <summary>
        /// Unboxing cast: any non-null value that is not a DateTime throws InvalidCastException;
        /// DateTime.MinValue gives "" through GetShortDateString.
        /// </summary>
        public static string GetNullDateString(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }

            var d = (DateTime)value;

            return GetShortDateString(d);
        }

        public static string GetNullTimeString(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }

            var d = (DateTime)value;

            return GetShortTimeString(d);
        }

        public static string GetShortDateString(DateTime d)
        {
            // Handle Uninitialized time objects

            if (d == default)
            {
                return "";
            }
            else
            {
                return d.ToShortDateString();
            }
        }

        public static string GetShortTimeString(DateTime d)
        {
            // Handle Uninitialized time objects

            if (d == default)
            {
                return "";
            }
            else
            {
                return d.ToShortTimeString();
            }
        }

        /// <summary>
        /// Path.GetTempFileName creates an empty file, which FileMode.Open needs; a name passed in
        /// must already exist or the open throws FileNotFoundException. With autoDeleteOnClose the
        /// file, including one passed in, is deleted when the stream is disposed.
        /// </summary>
        public static Stream GetDiskStream(string tempFileName = "", bool autoDeleteOnClose = true)
        {
            if (string.IsNullOrWhiteSpace(tempFileName))
            {
                tempFileName = Path.GetTempFileName();
            }

            return new FileStream(tempFileName, FileMode.Open, FileAccess.ReadWrite,
                FileShare.Read, 4096, autoDeleteOnClose ? FileOptions.DeleteOnClose : FileOptions.None);
        }

        /// <summary>
        /// Only builds a path and creates no file. All dots are removed from the extension, so
        /// ".pdf" and "pdf" both give "&lt;temp&gt;/&lt;guid&gt;.pdf", while "tar.gz" becomes
        /// "targz".
        /// </summary>
        public static string GetRandomFilePath(string extension)
        {
            return Path.GetTempPath() + Guid.NewGuid() + "." + extension.Replace(".", "");
        }

        /// <summary>
        /// Adds one unit of the value's last decimal place, keeping its scale: 1.25 gives 1.26,
        /// 1.250 gives 1.251 and 5 gives 6.
        /// </summary>
        public static void DecimalFractionIncrement(ref decimal d)
        {
            d = IncrementLastDigit(d);
        }

        public static void DecimalFractionDecrement(ref decimal d)
        {
            d = DecrementLastDigit(d);
        }

        /// <summary>
        /// Builds 1 × 10^-scale from the value's own bits: the 96-bit mantissa is set to 1 and the
        /// flags keep only the scale. For 1.25 (scale 2) this is 0.01.
        /// </summary>
        static decimal GetScaledOne(decimal value)
        {
            var bits = decimal.GetBits(value);
            bits[0] = 1;
            bits[1] = 0;
            bits[2] = 0;
            // The mask keeps just the scale byte (bits 16–23) and clears the sign bit, so the step
            // is always positive: -1.25 increments to -1.24.
            bits[3] = (bits[3] & 0x00FF0000);
            return new decimal(bits);
        }

        static decimal IncrementLastDigit(decimal value)
        {
            return value + GetScaledOne(value);
        }

        static decimal DecrementLastDigit(decimal value)
        {
            return value - GetScaledOne(value);
        }

        /// <summary>
        /// Rounds to the nearest multiple of unit, with midpoints away from zero: 7.3 with unit 0.5
        /// gives 14.6, then 15, then 7.5, and 7.25 gives 14.5, then 15, then 7.5. A unit of 0
        /// throws DivideByZeroException.
        /// </summary>
        public static decimal RoundToUnit(decimal value, decimal unit)
        {
            return Math.Round(value / unit, MidpointRounding.AwayFromZero) * unit;
        }

        public static decimal? RoundToUnit(decimal? value, decimal unit)
        {
            if (value.HasValue)
            {
                return RoundToUnit(value.Value, unit);
            }

            return null;
        }

        public static System.Drawing.SizeF SizeToSizeF(System.Drawing.Size s)
        {
            return new System.Drawing.SizeF(Convert.ToSingle(s.Width), Convert.ToSingle(s.Height));
        }

        public static System.Drawing.PointF PointToPointF(System.Drawing.Point s)
        {
            return new System.Drawing.PointF(Convert.ToSingle(s.X), Convert.ToSingle(s.Y));
        }

        /// <summary>
        /// IsNumeric and Convert.ToDecimal both use the current culture, so any text that passes is
        /// read the same way; "abc" gives 0.
        /// </summary>
        public static decimal NumericOrZero(string str)
        {
            if (!IsNumeric(str))
            {
                return 0;
            }

            return Convert.ToDecimal(str);
        }

        /// <summary>
        /// en-US on both the check and the conversion, e.g. "1,234.5" gives 1234.5 whatever the
        /// current culture is.
        /// </summary>
        public static decimal NumericOrZeroEnUS(string str)
        {
            if (!IsNumericEnUS(str))
            {
                return 0;
            }
            var culture = new CultureInfo("en-US");
            return Convert.ToDecimal(str, culture);
        }

        /// <summary>
        /// Blank text gives null, not defaultValue; only text that isn't blank and isn't numeric
        /// gives defaultValue.
        /// </summary>
        public static decimal? NumericOrDefault(string str, decimal? defaultValue)
        {
            if (str.Trim() == string.Empty)
            {
                return null;
            }

            if (!IsNumeric(str))
            {
                return defaultValue;
            }

            return Convert.ToDecimal(str);
        }

        /// <summary>
        /// Judged by IsNumeric(object): boxed numeric types and numeric strings convert, while
        /// bools, DBNull and byte[] give defaultValue.
        /// </summary>
        public static decimal? NumericOrDefault(object o, decimal? defaultValue)
        {
            if (!IsNumeric(o))
            {
                return defaultValue;
            }

            return Convert.ToDecimal(o);
        }

        public static decimal NumericOrDefault(object o, decimal defaultValue)
        {
            if (!IsNumeric(o))
            {
                return defaultValue;
            }

            return Convert.ToDecimal(o);
        }

        /// <summary>
        /// null, empty or non-numeric text gives null; numeric text is read with the current
        /// culture.
        /// </summary>
        public static decimal? NumericOrNull(string str)
        {
            if (str == null || str.Length == 0 || !IsNumeric(str))
            {
                return null;
            }

            return Convert.ToDecimal(str);
        }

        /// <summary>
        /// Returns the text of the first piece from NumberSplitRegex that int.TryParse accepts, not
        /// the parsed number; null when no piece parses.
        /// </summary>
        public static string? GetFirstNumber(string s)
        {
            var arr = NumberSplitRegex().Split(s);

            var i = 0;

            for (; i < arr.Length; i++)
            {
                if (int.TryParse(arr[i], out _))
                {
                    break;
                }
            }

            if (i < arr.Length)
            {
                return arr[i];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Must pass IsNumeric and also fit an int: "1.5" passes the first check but fails
        /// int.TryParse, and "3000000000" overflows; both give null.
        /// </summary>
        public static int? IntegerOrNull(string str)
        {
            if (str == null || str.Length == 0 || !IsNumeric(str))
            {
                return null;
            }

            if (int.TryParse(str, out int result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Only a boxed int is accepted; a boxed long 5 or the string "5" gives null.
        /// </summary>
        public static int? IntegerOrNull(object obj)
        {
            if (obj == null || !(obj is int))
            {
                return null;
            }

            return (int)obj;
        }

        /// <summary>
        /// The type of defaultValue picks between the decimal and int overloads. Blank text gives
        /// null; text that fails IsInt gives defaultValue.
        /// </summary>
        public static int? NumericOrDefault(string str, int? defaultValue)
        {
            if (str.Trim() == string.Empty)
            {
                return null;
            }

            if (!IsInt(str))
            {
                return defaultValue;
            }

            return Convert.ToInt32(str);
        }

        public static int NumericOrDefault(string str, int defaultValue)
        {
            if (!IsInt(str))
            {
                return defaultValue;
            }

            return Convert.ToInt32(str);
        }

        /// <summary>
        /// IsInt(object) accepts fractional numbers, and Convert.ToInt32 rounds them with ties to
        /// even: 3.7 gives 4 and 2.5 gives 2.
        /// </summary>
        public static int? NumericOrDefault(object o, int? defaultValue)
        {
            if (!IsInt(o))
            {
                return defaultValue;
            }

            return Convert.ToInt32(o);
        }

        public static int NumericOrDefault(object o, int defaultValue)
        {
            if (!IsInt(o))
            {
                return defaultValue;
            }

            return Convert.ToInt32(o);
        }

        [Obsolete("Use SplitAndValidateEmails instead.")]
        public static List<string> SplitAndValitateEmails(string addresses)
        {
            return SplitAndValidateEmails(addresses);
        }

        /// <summary>
        /// Tokens are split on ';', space and ','; empty tokens from neighbouring separators and
        /// tokens that fail IsEmailAddress are dropped without notice, and the rest keep their
        /// order.
        /// </summary>
        public static List<string> SplitAndValidateEmails(string addresses)
        {
            if (string.IsNullOrWhiteSpace(addresses))
            {
                return new List<string>();
            }

            var addressTokens = addresses.Split([';', ' ', ',']);
            var emailsBackList = new List<string>();

            foreach (var strEmail in addressTokens.Where(strEmail => strEmail.Trim().Length > 0 && IsEmailAddress(strEmail)))
            {
                emailsBackList.Add(strEmail);
            }

            return emailsBackList;
        }

        /// <summary>
        /// LINQ Max with the default comparer: an empty array throws InvalidOperationException when
        /// T is a non-nullable value type and gives null otherwise.
        /// </summary>
        public static T Max<T>(params T[] values)
        {
            return values.Max();
        }

        /// <summary>
        /// Hours and minutes are taken as absolute values and the sign is added once, so -75 gives
        /// "-1:15". The sign test on minutes is needed because -30 has an hour part of 0, which
        /// alone would lose the sign; it gives "-0:30".
        /// </summary>
        public static string MinutesToString(int minutes)
        {
            var absMinute = Math.Abs(minutes % 60);
            var hour = Math.Abs(minutes / 60);

            if (minutes < 0)
            {
                return $"-{hour}:{absMinute:00}";
            }
            else
            {
                return $"{hour}:{absMinute:00}";
            }
        }

        /// <summary>
        /// The cast truncates toward zero, so 90.9 gives 90 and then "1:30".
        /// </summary>
        public static string MinutesToString(decimal minutes)
        {
            return MinutesToString((int)minutes);
        }

        /// <summary>
        /// null is shown as "-".
        /// </summary>
        public static string MinutesToString(decimal? minutes)
        {
            if (!minutes.HasValue)
            {
                return "-";
            }

            return MinutesToString(minutes.Value);
        }

        /// <summary>
        /// Each custom TimeSpan specifier always produces digits, so every part appears and a
        /// trailing space remains: 90 gives "0d 1h 30m " and 1500 gives "1d 1h 0m ". These
        /// specifiers print no sign, so -90 gives the same text as 90.
        /// </summary>
        public static string MinutesToDaysHoursString(int minutes)
        {
            var strResult = "";
            var time = TimeSpan.FromMinutes(minutes);
            if (time.ToString("%d") != "")
                strResult += time.ToString("%d") + "d ";

            if (time.ToString("%h") != "")
                strResult += time.ToString("%h") + "h ";

            if (time.ToString("%m") != "")
                strResult += time.ToString("%m") + "m ";

            return strResult;
        }

        /// <summary>
        /// Creates a new, randomly named folder under the temp path; deleting it is left to the
        /// caller.
        /// </summary>
        public static string GetTemporaryDirectory()
        {
            string tempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(tempFolder);
            return tempFolder;
        }

        /// <summary>
        /// Directory of the executing assembly, with separators normalized; a null directory name
        /// falls back to "".
        /// </summary>
        public static string GetCurrentDirectory()
        {
            var dirPath = Assembly.GetExecutingAssembly().Location;
            dirPath = Path.GetDirectoryName(dirPath);
            return AdjustedPathForOs(dirPath ?? "");
        }

        /// <summary>
        /// Same computation as GetCurrentDirectory.
        /// </summary>
        public static string GetCodeBaseDirectory()
        {
            var dirPath = Assembly.GetExecutingAssembly().Location;
            dirPath = Path.GetDirectoryName(dirPath);
            return AdjustedPathForOs(dirPath ?? "");
        }

        /// <summary>
        /// Fixed subfolder of the user's application data folder, created on first use; any
        /// failure, e.g. lack of access, gives null.
        /// </summary>
        public static string? GetAppDataFolder()
        {
            try
            {
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Fleet 101");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                return path;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Boxed ints are returned directly; other values follow the IsInt(object) rules, so "12"
        /// gives 12, 3.7 gives 4 and "x" gives 0.
        /// </summary>
        public static int IntegerOrZero(object val)
        {
            if (val == null || val == DBNull.Value)
            {
                return 0;
            }
            if (val is int)
            {
                return Convert.ToInt32(val);
            }
            if (IsInt(val))
            {
                return Convert.ToInt32(val);
            }
            return 0;
        }

        /// <summary>
        /// Recurses so the innermost exception comes first, followed by each outer one with its own
        /// stack-trace section. The e != e.InnerException check stops an exception that is its own
        /// inner exception from recursing forever.
        /// </summary>
        public static string AppendException(Exception? e)
        {
            var sb = new StringBuilder();

            if (e == null)
            {
                return "";
            }

            if (e.InnerException != null && e != e.InnerException)
            {
                sb.AppendLine(AppendException(e.InnerException));
            }

            sb.AppendLine(e.ToString());

            if (e.StackTrace != null)
            {
                sb.AppendLine().AppendLine("------------------ STACK TRACE ------------------").AppendLine();
                sb.AppendLine(e.StackTrace);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes the error with its inner exceptions to the trace listeners (see AddTraceListener).
        /// </summary>
        public static void LogError(Exception e, string message = "") => LogError(null, e, message, false, false);

        /// <summary>
        /// silent: the caller tells the user itself; the error is still written.
        /// </summary>
        public static void LogError(Exception e, bool silent) => LogError(null, e, "", silent, false);

        /// <summary>
        /// With sendToRaygun the error also goes to the given Raygun client.
        /// </summary>
        public static void LogError(RaygunClient? raygunClient, Exception e, string message, bool silent, bool sendToRaygun)
        {
            // A non-empty message goes on its own line before the exception text; the text reaches
            // whatever listeners are registered, such as those added by AddTraceListener.
            Trace.TraceError((string.IsNullOrEmpty(message) ? "" : message + Environment.NewLine) + AppendException(e));
            if (sendToRaygun)
            {
                // With sendToRaygun true but a null client, the error is only traced.
                raygunClient?.Send(e);
            }
        }

        /// <summary>
        /// Destinations offered by AddTraceListener.
        /// </summary>
        public enum TraceListeners
        {
            Console,
            BaseDirectory,
        }

        /// <summary>
        /// Signature of TimeOutputLogEvent handlers; the argument carries the written line, its
        /// level and any duration.
        /// </summary>
        public delegate void TimeOutputLog(TimeOutputInformation c);

        /// <summary>
        /// Each call adds another listener, so calling it twice with the same choice writes every
        /// trace line twice. Only the file choice turns on AutoFlush, which then applies to all
        /// listeners.
        /// </summary>
        public static void AddTraceListener(TraceListeners listener)
        {
            if (listener == TraceListeners.Console)
            {
                Trace.Listeners.Add(new TextWriterTraceListener(Console.Out));
            }
            else if (listener == TraceListeners.BaseDirectory)
            {
                // trace.log beside the program; flushed on every write so nothing is lost when it stops.
                Trace.Listeners.Add(new TextWriterTraceListener(Path.Combine(AppContext.BaseDirectory, "trace.log")));
                Trace.AutoFlush = true;
            }
        }

        /// <summary>
        /// Lazy, keeps the first element for each key and preserves order; keySelector runs once
        /// per element, and a null key is allowed once.
        /// </summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            var seenKeys = new HashSet<TKey>();
            foreach (var element in source)
            {
                if (seenKeys.Add(keySelector(element)))
                {
                    yield return element;
                }
            }
        }

        /// <summary>
        /// Truncates without padding, e.g. "abcdef" with 3 gives "abc".
        /// </summary>
        public static string Cut(string str, int length)
        {
            if (str.Length <= length)
            {
                return str;
            }
            else
            {
                return str.Substring(0, length);
            }
        }

        /// <summary>
        /// Maps a fixed set of accented letters to ASCII, then the regex removes every remaining
        /// character outside a–z, 0–9 and space. Letters not in the list are removed rather than
        /// mapped, so "Müller" gives "Mller". "Åsa's" becomes "Asa's", then both the apostrophe and
        /// the 's' after it go, giving "Asa".
        /// </summary>
        public static string ReplaceAndRemoveInvalidCharacters(String input)
        {
            input = input.Replace("ä", "a");
            input = input.Replace("Ä", "A");
            input = input.Replace("å", "a");
            input = input.Replace("Å", "A");
            input = input.Replace("ö", "o");
            input = input.Replace("Ö", "O");
            input = input.Replace("ø", "o");
            input = input.Replace("Ø", "O");
            input = input.Replace("æ", "ae");
            input = input.Replace("Æ", "AE");

            input = input.Replace("á", "a");
            input = input.Replace("à", "a");
            input = input.Replace("ä", "a");
            input = input.Replace("â", "a");
            input = input.Replace("Á", "A");
            input = input.Replace("À", "A");
            input = input.Replace("Ä", "A");
            input = input.Replace("Â", "A");

            input = input.Replace("é", "e");
            input = input.Replace("è", "e");
            input = input.Replace("ë", "e");
            input = input.Replace("ê", "e");
            input = input.Replace("É", "E");
            input = input.Replace("È", "E");
            input = input.Replace("Ë", "E");
            input = input.Replace("Ê", "E");

            input = input.Replace("ó", "o");
            input = input.Replace("ò", "o");
            input = input.Replace("ö", "o");
            input = input.Replace("ô", "o");
            input = input.Replace("Ó", "O");
            input = input.Replace("Ò", "O");
            input = input.Replace("Ö", "O");
            input = input.Replace("Ô", "O");

            var rgx = SpecialCharactersRegex();

            return rgx.Replace(input, string.Empty);
        }

        /// <summary>
        /// Matches any character that is not a letter a–z (either case), a digit or a space, and
        /// also an 's' directly after a quote or apostrophe; the lookbehind sees the unchanged
        /// input, so it works even though the quote itself is removed in the same pass.
        /// </summary>
        [GeneratedRegex("(?:[^a-z0-9 ]|(?<=['\"])s)", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant)]
        private static partial Regex SpecialCharactersRegex();

        /// <summary>
        /// When too long, all whitespace is removed first and the text is truncated only if still
        /// too long: "a b c d" with 5 gives "abcd", while "hello world" with 8 gives "helloworld"
        /// and then "hellowor".
        /// </summary>
        public static string ShortenString(string str, int length)
        {
            if (str.Length > length)
            {
                str = String.Concat(str.Where(c => !Char.IsWhiteSpace(c)));

                if (str.Length > length)
                {
                    str = str.Remove(length, str.Length - length);
                }
            }

            return str;
        }

        /// <summary>
        /// Extension giving exactly length characters: "ab" with 4 gives "ab  " and "abcdef" with 4
        /// gives "abcd".
        /// </summary>
        public static string CutAndPad(this string str, int length)
        {
            if (str.Length < length)
            {
                return str.PadRight(length);
            }
            return str.Substring(0, length).PadRight(length);
        }

        public static bool ByteArrayToFile(byte[] data, string filePath)
        {
            try
            {
                // Create truncates an existing file, so no bytes from a longer earlier file
                // remain. Any I/O failure is reported as false.
                using (var stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    stream.Write(data, 0, data.Length);
                    stream.Flush();
                    stream.Close();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Decodes data with the ToImage extension and re-encodes it in imageFormat into memory;
        /// any failure while decoding or saving gives null.
        /// </summary>
        public static byte[]? ConvertBitmapToImage(byte[] data, ImageFormat imageFormat)
        {
            try
            {
                using (var image = data.ToImage())
                using (var m = new MemoryStream())
                {
                    image.Save(m, imageFormat);
                    var returnArray = m.ToArray();

                    return returnArray;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// null, empty and invalid Base64 text all give null instead of an exception.
        /// </summary>
        public static byte[]? ConvertBase64ToByte(string data)
        {
            byte[]? bitmap;

            if (!string.IsNullOrEmpty(data))
            {
                try
                {
                    bitmap = Convert.FromBase64String(data);
                }
                catch
                {
                    bitmap = null;
                }
            }
            else
            {
                return null;
            }

            return bitmap;
        }

        /// <summary>
        /// Builds "serviceName$instanceName", e.g. "Svc" and "A" give "Svc$A". An empty service or
        /// instance name and the w3svc service (compared ignoring case) keep the plain name.
        /// </summary>
        public static string GetServiceName(string serviceName, string instanceName)
        {
            if (string.IsNullOrEmpty(serviceName))
            {
                return serviceName;
            }

            if (string.IsNullOrEmpty(instanceName))
            {
                return serviceName;
            }

            if (serviceName.Equals("w3svc", StringComparison.CurrentCultureIgnoreCase))
            {
                return serviceName;
            }
            return serviceName + "$" + instanceName;
        }

        /// <summary>
        /// The instance's service name (see GetServiceName) when such a service is installed,
        /// otherwise serviceName; where there are no Windows services, serviceName.
        /// </summary>
        public static string GetServiceNameForInstanceIfExistsOrElseDefault(string serviceName, string instanceName)
        {
            var instanceServiceName = GetServiceName(serviceName, instanceName);
            try
            {
                var services = ServiceController.GetServices();
                // Existence is decided before the controllers are disposed, and each controller
                // from GetServices is disposed here.
                var exists = services.Any(s => s.ServiceName == instanceServiceName);
                foreach (var s in services)
                {
                    s.Dispose();
                }
                return exists ? instanceServiceName : serviceName;
            }
            catch (PlatformNotSupportedException)
            {
                return serviceName;
            }
        }

        /// <summary>
        /// Extension. The invalid set depends on the platform: on Windows it includes \ / : * ? "
        /// &lt; &gt; | and control characters, so "a/b:c.txt" gives "abc.txt"; on Unix it holds
        /// only '\0' and '/'.
        /// </summary>
        public static string RemoveInvalidFileNameChars(this string fileName)
        {
            // Gets System Wide Invalid Filename Chars
            char[] invalidChar = Path.GetInvalidFileNameChars();
            foreach (var c in invalidChar)
            {
                fileName = fileName.Replace(c.ToString(), "");
            }
            return fileName;
        }

        /// <summary>
        /// Removes the platform's invalid path characters; separators are valid in paths and are
        /// kept.
        /// </summary>
        public static string RemoveInvalidPathNameChars(string fileName)
        {
            // Gets System Wide Invalid Path Name Chars
            char[] invalidChar = Path.GetInvalidPathChars();
            foreach (var c in invalidChar)
            {
                fileName = fileName.Replace(c.ToString(), "");
            }
            return fileName;
        }

        /// <summary>
        /// A time of exactly midnight to the second means "no time" and gives null; milliseconds
        /// are not checked, so 00:00:00.500 also gives null.
        /// </summary>
        public static LocalTime? GetPodTimeOrNull(DateTime? d)
        {
            if (d == null)
            {
                return null;
            }

            if (d.Value.Hour == 0 && d.Value.Minute == 0 && d.Value.Second == 0)
            {
                return null;
            }
            else
            {
                return d.ToNodaLocalTime();
            }
        }

        /// <summary>
        /// Finds a branch name by asking git for the current branch and, when that yields nothing,
        /// by walking up from the executable's folder. Returns null when the fixed git path is
        /// missing or the walk reaches the top of the drive.
        /// </summary>
        private static string? GetBranch()
        {
            var currentPath = Util.GetCurrentDirectory();

            // A fixed git.exe location; when it is absent the method returns null at once without
            // trying the folder walk.
            var gitExecFilePath = "C:\\Program Files (x86)\\Microsoft Visual Studio\\2019\\Enterprise\\Common7\\IDE\\CommonExtensions\\Microsoft\\TeamFoundation\\Team Explorer\\Git\\cmd\\git.exe";
            if (!System.IO.File.Exists(gitExecFilePath))
            {
                return null;
            }

            ProcessStartInfo ProcessInfo;

            ProcessInfo = new ProcessStartInfo(gitExecFilePath);


            ProcessInfo.UseShellExecute = false;
            // git runs in the process's current directory, not in the executable's folder used by
            // the fallback walk.
            ProcessInfo.WorkingDirectory = Environment.CurrentDirectory;

            ProcessInfo.RedirectStandardInput = true;
            ProcessInfo.RedirectStandardOutput = true;
            ProcessInfo.Arguments = "rev-parse --abbrev-ref HEAD";
            ProcessInfo.CreateNoWindow = true;

            var output = "";
            try
            {
                using (Process process = new Process())
                {
                    process.StartInfo = ProcessInfo;
                    process.Start();
                    // ReadToEnd waits until git closes its output; only '\n' is removed from the
                    // result.
                    output = process.StandardOutput.ReadToEnd().Replace("\n", "");
                }
            }
            catch (System.Exception)
            {
            }
            // Start failures are swallowed above and leave output empty, which leads to the folder
            // walk.
            if (output != "")
            {
                return output;
            }

            var lastFolderName = "";
            // The walk climbs until the path ends with one of two fixed folder names and returns
            // the folder visited just below it, or "Main" when a folder of that name comes first.
            // For ".../Workdir/dev/bin" it visits "bin", then "dev", stops at "Workdir" and
            // returns "dev"; starting in "Workdir" itself returns "".
            while (!currentPath.EndsWith("Fleet101", StringComparison.CurrentCultureIgnoreCase)
                   && !currentPath.EndsWith("Workdir", StringComparison.CurrentCultureIgnoreCase))
            {
                lastFolderName = Path.GetFileName(currentPath);

                if (lastFolderName == "Main")
                {
                    break;
                }

                currentPath = Path.GetDirectoryName(currentPath);
                if (string.IsNullOrEmpty(currentPath))
                {
                    return null;
                }
            }

            return lastFolderName;
        }

        /// <summary>
        /// Looks up a machine-level environment variable named branch + key, e.g. branch "dev" and
        /// key "DbServer" give "devDbServer"; a null branch leaves just the key. Each call runs
        /// GetBranch, which may start a git process.
        /// </summary>
        public static string GetEnviromentValueIfExists(string value, string key)
        {
            string branch = GetBranch();
            var valueWithBranch = Environment.GetEnvironmentVariable(
                branch + key, EnvironmentVariableTarget.Machine);

            if (!string.IsNullOrEmpty(valueWithBranch))
            {
                return valueWithBranch;
            }

            return value;
        }

        /// <summary>
        /// Like the string overload, but text that IntegerOrNull rejects (not an integer, or too
        /// large) falls back to value.
        /// </summary>
        public static int GetEnviromentValueIfExists(int value, string key)
        {
            string branch = GetBranch();
            int? intFromEnv = IntegerOrNull(Environment.GetEnvironmentVariable(
                branch + key, EnvironmentVariableTarget.Machine));

            if (intFromEnv != null)
            {
                return intFromEnv.Value;
            }

            return value;
        }

        /// <summary>
        /// Turns both '/' and '\\' into the platform separator, so "a/b\\c" gives "a/b/c" on Linux
        /// and "a\\b\\c" on Windows.
        /// </summary>
        public static String AdjustedPathForOs(String path)
        {
            path = path.Replace('/', Path.DirectorySeparatorChar);
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// retryCount is the total number of calls, including the first. With 0 or fewer, the action
        /// never runs.
        /// </summary>
        public static void Retry(Action action, int retryCount, int backOffDurationInMilliseconds = 0, Action? onFailure = null, Func<System.Exception, bool>? shouldRetry = null)
        {
            // Trace with retryCount 3 and every call failing: after the first failure attempt
            // becomes 2, onFailure runs and the thread sleeps; the same happens after the second;
            // after the third attempt would be 4, so the exception is rethrown. The action runs 3
            // times and onFailure twice.
            var attempt = 1;
            while (attempt <= retryCount)
            {
                try
                {
                    action();
                    break;
                }
                catch (System.Exception ex)
                {

                    var retry = true;

                    if (shouldRetry != null)
                    {
                        // Returning false rethrows the current exception at once, without waiting
                        // or calling onFailure.
                        retry = shouldRetry(ex);
                    }

                    if (!retry)
                    {
                        throw;
                    }

                    attempt++;

                    if (attempt > retryCount)
                    {
                        // `throw;` rethrows the last failure with its original stack trace.
                        throw;
                    }

                    // Exceptions from onFailure are swallowed, so they never replace the
                    // exception being retried.
                    try
                    {
                        if (onFailure != null)
                        {
                            onFailure();
                        }
                    }
                    catch
                    {
                    }

                    // The pause is the same after every failure and does not grow; 0 still calls
                    // Thread.Sleep(0).
                    Thread.Sleep(backOffDurationInMilliseconds);
                }
            }
        }

        /// <summary>
        /// Same loop as the void Retry, but the first successful call returns its value straight
        /// away.
        /// </summary>
        public static T? Retry<T>(Func<T> action, int retryCount, int backOffDurationInMilliseconds = 0, Action? onFailure = null, Func<System.Exception, bool>? shouldRetry = null)
        {
            int attempt = 1;
            while (attempt <= retryCount)
            {
                try
                {
                    return action();
                }
                catch (System.Exception ex)
                {

                    var retry = true;

                    if (shouldRetry != null)
                    {
                        retry = shouldRetry(ex);
                    }

                    if (!retry)
                    {
                        throw;
                    }

                    attempt++;

                    if (attempt > retryCount)
                    {
                        throw;
                    }

                    try
                    {
                        if (onFailure != null)
                        {
                            onFailure();
                        }
                    }
                    catch
                    {
                    }

                    Thread.Sleep(backOffDurationInMilliseconds);
                }
            }

            // This is reached only when retryCount is 0 or less.
            return default;
        }

        /// <summary>
        /// Comparison for sorting mixed text: blank values first, then values that are numeric or
        /// start with a number, ordered by that number, then the rest as text. Example: "9" before
        /// "10", "5" before "abc".
        /// </summary>
        public static int NumberStringCompare(string x, string y)
        {
            try
            {
                // `&` evaluates both trims; two blank values are equal.
                if (x.Trim() == "" & y.Trim() == "")
                {
                    return 0;
                }

                if (x.Trim() == "")
                {
                    return -1;
                }

                if (y.Trim() == "")
                {
                    return 1;
                }

                // When only x starts with a number it sorts first (-1); when only y does, x sorts
                // after it (1).
                if (Util.IsNumeric(x) || Util.StartWithNumber(x))
                {
                    if (Util.IsNumeric(y) || Util.StartWithNumber(y))
                    {
                        if (!Util.IsNumeric(x))
                        {
                            x = Util.GetFirstNumber(x);
                        }

                        if (!Util.IsNumeric(y))
                        {
                            y = Util.GetFirstNumber(y);
                        }

                        // Only the leading number is compared, so "10a" and "10b" are equal here;
                        // conversion uses the current culture.
                        var xNumber = Convert.ToDouble(x);
                        var yNumber = Convert.ToDouble(y);

                        if (xNumber < yNumber)
                        {
                            return -1;
                        }
                        else if (xNumber > yNumber)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (Util.IsNumeric(y) || Util.StartWithNumber(y))
                    {
                        return 1;
                    }
                    else
                    {
                        // Neither starts with a number: culture-sensitive string comparison.
                        return String.Compare(x, y);
                    }
                }
            }
            catch
            {
                // Any exception, e.g. from a null argument, makes the two values compare as equal.
                return 0;
            }
        }

        /// <summary>
        /// First value that is neither null nor 0: (null, 0, 5, 7) gives 5; all null or zero gives
        /// 0.
        /// </summary>
        public static int GetFirstNonNullOrZero(params int?[] items)
        {

            foreach (var item in items)
            {
                if (item.HasValue)
                {
                    if (item.Value != 0)
                    {
                        return item.Value;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Extracts every entry of the archive under the destination folder, or under the current
        /// directory when none is given, and overwrites files that already exist.
        /// </summary>
        public static void Unzip(string sourceArchiveFileName, string destinationDirectoryName)
        {
            var destinationRoot = Path.GetFullPath(string.IsNullOrEmpty(destinationDirectoryName)
                ? Directory.GetCurrentDirectory()
                : AdjustedPathForOs(destinationDirectoryName));
            // The trailing separator keeps the prefix check exact: without it a root of "/out"
            // would also accept "/outside/x".
            if (!destinationRoot.EndsWith(Path.DirectorySeparatorChar))
            {
                destinationRoot += Path.DirectorySeparatorChar;
            }

            using (var archive = ZipFile.Open(sourceArchiveFileName, ZipArchiveMode.Read))
            {
                foreach (var file in archive.Entries)
                {
                    var completeFileName = AdjustedPathForOs(Path.Combine(destinationDirectoryName, file.FullName));
                    // Each entry's full path must stay inside the root, so names such as "../x"
                    // throw IOException; entries before a rejected one have already been written.
                    if (!Path.GetFullPath(completeFileName).StartsWith(destinationRoot, StringComparison.Ordinal))
                    {
                        throw new IOException($"Archive entry '{file.FullName}' is outside the destination directory.");
                    }
                    var directoryName = Path.GetDirectoryName(completeFileName);
                    Directory.CreateDirectory(directoryName);
                    // Directory entries have an empty Name, so only their folder is created.
                    if (string.IsNullOrEmpty(file.Name))
                    {
                        continue;
                    }
                    using (BinaryWriter writer = new BinaryWriter(File.Open(completeFileName, FileMode.Create)))
                    {
                        var buffer = new byte[1024];
                        int len;
                        var reader = file.Open();
                        while ((len = reader.Read(buffer, 0, 1024)) > 0)
                            writer.Write(buffer, 0, len);
                    }
                }
            }
        }
    }
}
