/*
 * Shows an int or decimal minute count as text through Util.MinutesToString and parses typed text
 * back to minutes. The reverse accepts hours:minutes, a digit run whose last two digits are
 * minutes, or decimal hours, and applies a leading minus to the whole result. Blank text gives
 * null; a null value or an error gives 0.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class MinutesToHourAndMinutesStringConverter : IValueConverter
    {
        #region IValueConverter implementation
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is decimal)
                {
                    return Util.MinutesToString((decimal)value);
                }
                else if (value is int)
                {
                    return Util.MinutesToString((int)value);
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
                string input = value.ToString();

                if (string.IsNullOrWhiteSpace(input))
                    return null;

                string[] result = null;
                int h = 0;
                int min = 0;

                result = input.Split(':');
                if (result.Length > 1) //if static time format
                {
                    // E.g. "2:45" gives 2 h and 45 min, so 165.
                    h = Util.IntegerOrZero(result[0]);
                    min = Util.IntegerOrZero(result[1]);
                }
                else if (result[0].Length > 2 && int.TryParse(result[0], out h)) //if non-decimal number format and has minute format in it
                {
                    //will use last 2 numbers as minute and rest are hours
                    h = (int)Util.NumericOrZero(result[0].Substring(0, result[0].Length - 2));
                    // E.g. "130" gives 1 h 30 min, so 90. Minute digits above 59 are added as they
                    // are, so "175" gives 135. Two digits or fewer, such as "45", go to the next
                    // branch and count as hours.
                    min = (int)Util.NumericOrZero(result[0].Substring(result[0].Length - 2));
                }
                else //if decimal work time format
                {
                    decimal v = Util.NumericOrZero(result[0]);
                    h = (int)Math.Truncate(v);
                    decimal len = Math.Abs(v - Math.Truncate(v));
                    int decPart = System.Convert.ToInt32((double)len * (Math.Pow(10, len.ToString().Length - 2)));
                    // For a value read as 1.25, the fraction 0.25 prints as four characters, so
                    // decPart is 25 and min is 25 * 60 / 100 = 15, giving 75 in total.
                    min = decPart * 60 / (int)Math.Pow(10, Math.Max(0, len.ToString().Length - 2));
                }

                // min is always a magnitude, so a leading minus subtracts it. Testing the text
                // rather than h also covers "-0:30", where h is 0, which still gives -30.
                return input.TrimStart().StartsWith("-") ? h * 60 - min : h * 60 + min;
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
