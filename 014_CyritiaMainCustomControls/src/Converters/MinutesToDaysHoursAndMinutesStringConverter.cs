/*
 * Shows a minute count as text through Util.MinutesToDaysHoursString and parses typed text back to
 * minutes. The reverse tries several input forms in turn: d, h and m suffixes, hours:minutes,
 * space-separated days and hours with optional minutes, comma-decimal days, and finally a bare day
 * count. Blank text gives null, and any error gives 0.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class MinutesToDaysHoursAndMinutesStringConverter : IValueConverter
    {
        #region IValueConverter implementation

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is int)
                {
                    return Util.MinutesToDaysHoursString((int)value);
                }
                else
                    return "";
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // A null value throws here and ends as 0 in the catch, while blank text returns
                // null just below.
                string input = value.ToString();

                if (string.IsNullOrWhiteSpace(input))
                    return null;

                string[] result = null;
                int days = 0;

                //Integer value with "d" suffix, means days
                if (input.Contains("d"))
                {
                    // Each suffix step keeps only the text after its letter: "1d2h30m" gives 1440,
                    // then "2h30m" adds 120, then "30m" adds 30, for 1590. Letters are matched
                    // case-sensitively.
                    result = input.Split('d');
                    days = Util.IntegerOrZero(result[0]) * 1440; //1 day = 1440 minutes
                    if (result.Length > 1)
                        input = result[1];
                }

                //Integer value with "h" suffix, means hours
                if (input.Contains("h"))
                {
                    result = input.Split('h');
                    days = days + (Util.IntegerOrZero(result[0]) * 60);//1 hour = 60 minutes
                    if (result.Length > 1)
                        input = result[1];
                }

                //integer value with "m" suffix, means minutes
                if (input.Contains("m"))
                {
                    result = input.Split('m');
                    days = days + Util.IntegerOrZero(result[0]);
                }

                // Only a positive total returns here; otherwise the forms below run on whatever
                // text the suffix steps left.
                if (days > 0)
                    return days;
                
                result = input.Split(':');
                if (result.Length > 1) //if has minute format
                {
                    // The colon form means hours and minutes, not days: "2:30" gives 150.
                    return Util.IntegerOrZero(result[0]) * 60 + Util.IntegerOrZero(result[1]);
                }
                result = input.Split(' ');
                if (result.Length > 2) //if has minute format
                {
                    // Three space-separated parts are days, hours and minutes, so "1 2 30" gives
                    // 1590. Two parts are days and hours, so "1 2" gives 1560.
                    return Util.IntegerOrZero(result[0]) * 1440 + Util.IntegerOrZero(result[1]) * 60 + Util.IntegerOrZero(result[2]);
                }
                else if (result.Length > 1) //if has minute format
                {
                    return Util.IntegerOrZero(result[0]) * 1440 + Util.IntegerOrZero(result[1]) * 60;
                }
                result = input.Split(',');
                if (result.Length > 1)//if has decimal format
                {
                    // Decimal days: "1,5" gives 1440 + 5 * 1440 / 10 = 2160, rounded to whole
                    // minutes and returned as an int.
                    return (int)Math.Round(Util.IntegerOrZero(result[0]) * 1440 + Util.IntegerOrZero(result[1]) * 1440 / Math.Pow(10, result[1].Length));
                }
                else //if is day count
                {
                    // A bare number counts days: "3" gives 4320.
                    return Util.IntegerOrZero(input) * 1440;
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return 0;
            }
        }
        #endregion
    }
}
