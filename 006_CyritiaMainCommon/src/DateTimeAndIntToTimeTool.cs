/*
 * Converts between one line of display text and three values: a NodaTime LocalTime, an offset in
 * whole minutes, and an optional decimal driving time factor. Convert builds the text: the time, a
 * plus sign, the offset split into day, hour and minute parts, and the factor, each part followed
 * by an abbreviation from TerminologyProvider. ConvertBack splits text on its first '+', reads the
 * part before it as a time and cuts the part after it into number-and-hint chunks.
 * GetDigitHintPair, IsDigitHintPairDrivingTime and GetHintedMinutes turn those chunks into minutes
 * or a factor. Both public methods catch every exception and return an empty string or null
 * instead.
 */
using System.Buffers;
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Common
{
    public class DateTimeAndIntToTimeTool
    {
        /// <summary>
        /// Only the ASCII digits 0 to 9. Unlike IsDigit, it excludes ',' and '.', so ConvertBack
        /// uses it to tell a plain whole number of days from a chunked offset.
        /// </summary>
        static readonly SearchValues<char> _anyDigit = SearchValues.Create("0123456789".AsSpan());
        /// <summary>
        /// Any of these characters splits the time part into hours and minutes, so '8.30', '8-30'
        /// and '8 30' all read as 08:30.
        /// </summary>
        static readonly char[] separator = [':', '-', ' ', '/', '\\', ';', '.', ',', '&'];
        #region Binding conversions

        /// <summary>
        /// Converts a time, an offset in minutes and a driving time factor to a display text
        /// </summary>
        public static object Convert(object[] values)
        {
            // Any exception yields an empty string rather than reaching the caller.
            try
            {
                // With fewer than two values nothing is shown, even when values[0] holds a time.
                if (values.Length > 1)
                {
                    string inp = "";

                    // First the time
                    if (values[0] is LocalTime) inp = ((LocalTime)values[0]).ToShortTimeString();

                    // Create a TimeSpan out of the Offset field
                    if (values[1] is int)
                    {
                        // The plus sign marks where the offset starts. ConvertBack splits on it,
                        // so it must appear whenever an offset is shown.
                        if (inp.Length > 0)
                        {
                            inp += " +";
                        }
                        else
                        {
                            inp += "+";
                        }
                        // The offset is split into whole days, hours and minutes. Example: 1500
                        // gives 1 day, 1 hour and 0 minutes, shown as the day and hour parts with
                        // their abbreviations. A negative value leaves every part below zero, so
                        // no part is shown.
                        TimeSpan ts = TimeSpan.FromMinutes((int)values[1]);
                        // Check if we should display days, hours or minutes
                        if (ts.Days > 0)
                        {
                            inp += " " + ts.ToString("%d") + TerminologyProvider.GetTerminology("COMMON_Days_Abbreviated");
                        }
                        // Hours are also shown, as 0, when days and minutes are both present. So
                        // 1441 minutes reads as 1 day, 0 hours, 1 minute, and the three chunks
                        // keep the positions that ConvertBack's days-hours-minutes default
                        // expects.
                        if (ts.Hours > 0 || (ts.Minutes > 0 && ts.Days > 0))
                        {
                            inp += " " + ts.ToString("%h") + TerminologyProvider.GetTerminology("COMMON_Hours_Abbreviated");
                        }
                        if (ts.Minutes > 0)
                        {
                            inp += " " + ts.ToString("%m") + TerminologyProvider.GetTerminology("COMMON_Minutes_Abbreviated");
                        }
                        // This only applies when no time came first: a zero offset then shows as
                        // '+ 0', while after a time the text stays ending in ' +'.
                        if (inp == "+") inp = "+ 0";
                    }

                    // Add driving time factor if it is set
                    if (values.Length > 2 && values[2] is decimal?)
                    {
                        if (((decimal?)values[2]).HasValue)
                        {
                            // Without an offset the text would contain no '+', and ConvertBack
                            // would read the factor as part of the time, so a plus is added first.
                            if (!inp.Contains('+')) inp += " + ";
                            inp += " " + Util.CheckForNullDecimalStr(values[2]) + TerminologyProvider.GetTerminology("COMMON_DrivingTimeFactor_Abbreviated");
                        }
                    }
                    return inp;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns { time, offset in minutes, driving factor }, with null in each slot the text did
        /// not supply. The whole result is null when the time part is only blanks or when any
        /// exception occurs.
        /// </summary>
        public static object[]? ConvertBack(object value)
        {
            try
            {
                #region First we need to separate time and offset
                // Only the first '+' splits, so any later '+' stays in the offset text. Example:
                // '08:00 + 2' gives '08:00 ' and ' 2'.
                string[] parts = value.ToString().Split(new char[] { '+' }, 2);
                string p1 = parts[0];
                string p2 = parts.Length <= 1 ? "" : parts[1];
                #endregion
                var result = new object?[3];
                int hours = 0;
                int minutes = 0;
                // Text starting with '+' leaves p1 empty, so the time slot stays null and only the
                // offset or factor is read.
                if (p1.Length > 0)
                {
                    // Clean the string
                    p1 = p1.Trim();
                    // A time part of only blanks, as in ' + 2', makes the whole conversion return
                    // null, not just an empty time slot.
                    if (string.IsNullOrEmpty(p1)) return null;
                    // Four characters accepted by Util.IsInt are read as hhmm, so '0830' gives
                    // 08:30.
                    if (p1.Length == 4 && Util.IsInt(p1))
                    {
                        hours = Util.IntegerOrZero(p1.Substring(0, 2));
                        minutes = Util.IntegerOrZero(p1.Substring(2, 2));
                    }
                    else
                    {
                        // See if we have ":"
                        parts = p1.Split(separator);

                        // A single number is whole hours, so '9' gives 09:00. With more than two
                        // parts, only the first two count.
                        if (parts.Length == 1)
                        {
                            hours = Util.IntegerOrZero(parts[0]);
                            minutes = 0;
                        }
                        else if (parts.Length >= 2)
                        {
                            hours = Util.IntegerOrZero(parts[0]);
                            minutes = Util.IntegerOrZero(parts[1]);
                        }
                    }
                    // Out-of-range values are clamped rather than rejected: '25:70' becomes 23:59,
                    // and a negative number becomes 0.
                    hours = Math.Max(0, Math.Min(hours, 23));
                    minutes = Math.Max(0, Math.Min(minutes, 59));
                    result[0] = new LocalTime(hours, minutes);
                }

                // Add offset if applied
                if (p2.Length > 0)
                {
                    // minutes is reused for the offset total, so it is reset after holding the
                    // time's minutes.
                    minutes = 0;
                    p2 = p2.Trim();
                    // A '+' followed only by blanks means an offset of 0 minutes.
                    if (string.IsNullOrWhiteSpace(p2))
                    {
                        result[1] = 0;
                    }
                    else if (result[0] is not null && p2.AsSpan().IndexOfAnyExcept(_anyDigit) < 0) // a time and a plain number were given, so the offset is a number of days
                    {
                        // Values should always start with a digit so we remove this junk
                        p2 = p2.Substring(p2.AsSpan().IndexOfAny(_anyDigit));

                        // Isolate the numeric part
                        int length = 0;
                        // This branch is reached only when p2 holds nothing but ASCII digits, so
                        // the scan keeps the whole string.
                        while (p2.Length > length && IsDigit(p2[length]))
                        {
                            length++;
                        }
                        p2 = p2.Substring(0, length);
                        // A number too large for int fails TryParse and counts as 0 days.
                        if (!int.TryParse(p2, out int SaveDays)) SaveDays = 0;

                        // Days are converted to minutes: '08:00 + 2' gives 2 * 60 * 24 = 2880.
                        result[1] = SaveDays * 60 * 24;
                    }
                    else // We assume that a balance period was given
                    {
                        // This branch is reached when no time was read or the offset holds
                        // anything besides ASCII digits. The text is cut into chunks of a number
                        // plus the text after it, and a digit that follows a non-digit starts a
                        // new chunk. Example: '1d 2h 30m' gives '1d ', '2h ' and '30m'; '1 30'
                        // gives '1 ' and '30'.
                        List<string> tempList = new List<string>();
                        string tempString = "";

                        bool hinting = false;
                        // Find the digits
                        for (int i = 0; i < p2.Length; i++)
                        {
                            // If we are hinting, the next digit indicates a new value
                            if (hinting)
                            {
                                if (IsDigit(p2[i]))
                                {
                                    tempList.Add(tempString);
                                    tempString = "";
                                    hinting = false;
                                }

                                tempString += p2[i];
                            }
                            else
                            {
                                tempString += p2[i];
                                if (!IsDigit(p2[i])) hinting = true;
                            }
                        }
                        // The last chunk has no following digit to close it, so it is added here.
                        if (tempString.Length > 0) tempList.Add(tempString);

                        // A single chunk is either the factor or the whole offset, read with no
                        // default unit. Example: '+ 3' alone gives 180 minutes and '+ 45' gives
                        // 45. If the chunk is the factor, the offset slot stays null.
                        if (tempList.Count == 1)
                        {
                            Tuple<decimal, string> DHP = GetDigitHintPair(tempList[0]);
                            if (IsDigitHintPairDrivingTime(DHP))
                            {
                                result[2] = DHP.Item1;
                            }
                            else
                            {
                                result[1] = GetHintedMinutes(DHP.Item1, DHP.Item2);
                            }
                        }
                        else if (tempList.Count == 2)
                        {
                            minutes = 0;
                            Tuple<decimal, string> DHP = GetDigitHintPair(tempList[0]);
                            if (IsDigitHintPairDrivingTime(DHP))
                            {
                                result[2] = DHP.Item1;
                            }
                            else
                            {
                                minutes += GetHintedMinutes(DHP.Item1, DHP.Item2, 60);
                            }
                            DHP = GetDigitHintPair(tempList[1]);
                            if (IsDigitHintPairDrivingTime(DHP))
                            {
                                result[2] = DHP.Item1;
                            }
                            else
                            {
                                minutes += GetHintedMinutes(DHP.Item1, DHP.Item2, 1);
                            }
                            result[1] = minutes;
                        }
                        else if (tempList.Count >= 3)
                        {
                            minutes = 0;
                            Tuple<decimal, string> DHP = GetDigitHintPair(tempList[0]);
                            if (IsDigitHintPairDrivingTime(DHP))
                            {
                                result[2] = DHP.Item1;
                            }
                            else
                            {
                                // With three or more chunks, only the first three give the offset,
                                // with default units of days, hours and minutes.
                                minutes += GetHintedMinutes(DHP.Item1, DHP.Item2, 1440);
                            }
                            DHP = GetDigitHintPair(tempList[1]);
                            if (IsDigitHintPairDrivingTime(DHP))
                            {
                                result[2] = DHP.Item1;
                            }
                            else
                            {
                                minutes += GetHintedMinutes(DHP.Item1, DHP.Item2, 60);
                            }
                            DHP = GetDigitHintPair(tempList[2]);
                            if (IsDigitHintPairDrivingTime(DHP))
                            {
                                result[2] = DHP.Item1;
                            }
                            else
                            {
                                minutes += GetHintedMinutes(DHP.Item1, DHP.Item2, 1);
                            }
                            // Chunks past the third are read only for a driving factor; their
                            // numbers never reach the offset.
                            for (int i = 3; i < tempList.Count; i++)
                            {
                                DHP = GetDigitHintPair(tempList[i]);
                                if (IsDigitHintPairDrivingTime(DHP)) result[2] = DHP.Item1;
                            }
                            result[1] = minutes;
                        }
                    }
                }
                return result;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Counts char.IsDigit plus ',' and '.' as digits, so a decimal such as a factor stays in
        /// one chunk. These two marks count as digits here but not for _anyDigit.
        /// </summary>
        private static bool IsDigit(char c)
        {
            return char.IsDigit(c) || c == ',' || c == '.';
        }

        /// <summary>
        /// Splits a chunk into its leading run of digits, commas and dots and the trimmed text
        /// after it. Example: '12 x' gives (12, 'x') and 'h' gives (0, 'h'). decimal.TryParse uses
        /// the current culture, so that culture decides whether ',' or '.' is the decimal mark, and
        /// a run it cannot parse gives 0.
        /// </summary>
        private static Tuple<decimal, string> GetDigitHintPair(string input)
        {
            string digits = "";
            string hint = "";
            int i = 0;
            while (input.Length > i && IsDigit(input[i]))
            {
                i++;
            }
            digits = input.Substring(0, i).Trim();
            hint = input.Substring(i).Trim();
            if (!decimal.TryParse(digits, out decimal Value)) Value = 0;

            return new Tuple<decimal, string>(Value, hint);
        }

        /// <summary>
        /// The hint must equal the driving time factor abbreviation exactly; no first-letter
        /// matching is done here.
        /// </summary>
        private static bool IsDigitHintPairDrivingTime(Tuple<decimal, string> dhp)
        {
            return dhp.Item2 == TerminologyProvider.GetTerminology("COMMON_DrivingTimeFactor_Abbreviated");
        }

        /// <summary>
        /// The value is first cut toward zero to an int, so 1.5 with the hour hint gives 60, not
        /// 90; a value beyond int range throws, which ConvertBack turns into a null result. Exact
        /// matches are tried for days, hours and minutes. After that only the first letter is
        /// compared, hours before minutes before days. Empty terminology entries are skipped.
        /// </summary>
        private static int GetHintedMinutes(decimal value, string hint, int? defaultMultiplier = null)
        {
            int result = (int)value;
            if (!string.IsNullOrEmpty(hint))
            {
                string dayTerm = TerminologyProvider.GetTerminology("COMMON_Days_Abbreviated");
                string hourTerm = TerminologyProvider.GetTerminology("COMMON_Hours_Abbreviated");
                string minTerm = TerminologyProvider.GetTerminology("COMMON_Minutes_Abbreviated");
                if (dayTerm.Length > 0 && hint == dayTerm) return result * 60 * 24;
                if (hourTerm.Length > 0 && hint == hourTerm) return result * 60;
                if (minTerm.Length > 0 && hint == minTerm) return result;
                if (hourTerm.Length > 0 && hint[0] == hourTerm[0]) return result * 60;
                if (minTerm.Length > 0 && hint[0] == minTerm[0]) return result;
                if (dayTerm.Length > 0 && hint[0] == dayTerm[0]) return result * 60 * 24;
            }
            // If there is a default value - use that one
            if (defaultMultiplier.HasValue) return result * defaultMultiplier.Value;
            // If not, small values are assumed to be hours, otherwise minutes
            if (result < 10) return result * 60;
            return result;
        }

        #endregion
    }
}
