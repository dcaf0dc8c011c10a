/*
 * Shows a nullable minute count as hour-and-minute text through Util.MinutesToString and parses
 * typed text back into a decimal number of minutes. Blank text or a lone "-" clears the value. Any
 * exception is logged and returns DependencyProperty.UnsetValue, so the source is left unchanged.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class NullableMinutesToHourAndMinutesStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return "";
                }
                else if (value is decimal)
                {
                    return Util.MinutesToString((decimal)value);
                }
                else if (value is int)
                {
                    return Util.MinutesToString((int)value);
                }
                else
                {
                    return "";
                }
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
                
                if (string.IsNullOrWhiteSpace(input) ||
                    input == "-")
                {
                    return null;
                }
                else
                {
                    // Accepts "hh:mm", a plain number whose last two digits are the minutes (1645 means 16:45),
                    // or a decimal number of hours (1.5 means 1 hour 30 minutes)
                    string[] splittedInput = null;
                    int hour = 0, minutes = 0;
                    splittedInput = input.Split(':');
                    // For "1:30" the two parts give 60 + 30 = 90 minutes, and anything after a
                    // second colon is ignored.
                    if (splittedInput.Length > 1)
                    {
                        hour = Util.IntegerOrZero(splittedInput[0]);
                        minutes = Util.IntegerOrZero(splittedInput[1]);

                    }
                    else if (splittedInput[0].Length > 2 && int.TryParse(splittedInput[0], out hour))
                    {
                        // The TryParse only decides whether this branch runs, and its output is
                        // overwritten. "1645" splits into 16 and 45, giving 1005 minutes. Two
                        // digits or fewer, such as "45", fall to the next branch and are read as
                        // hours.
                        hour = (int)Util.NumericOrZero(splittedInput[0].Substring(0, splittedInput[0].Length - 2));
                        minutes = (int)Util.NumericOrZero(splittedInput[0].Substring(splittedInput[0].Length - 2));
                    }
                    else
                    {
                        decimal actualInput = Util.NumericOrZero(splittedInput[0]);
                        hour = (int)Math.Truncate(actualInput);
                        // The fraction is treated as a share of an hour. For 1.25 the fraction
                        // 0.25 prints with length 4, so it becomes 25, and 25 * 60 / 100 gives 15
                        // minutes. Integer division truncates, so 1.33 gives 19.
                        decimal minutesDecimal = Math.Abs(actualInput - Math.Truncate(actualInput));
                        int minutesInt = System.Convert.ToInt32((double)minutesDecimal * Math.Pow(10, minutesDecimal.ToString().Length - 2));
                        // For a whole number the fraction prints as "0", which has length 1.
                        // Math.Max keeps the divisor at 10^0 = 1, because 10^-1 would cast to 0
                        // and cause a division by zero.
                        minutes = minutesInt * 60 / (int)Math.Pow(10, Math.Max(0, minutesDecimal.ToString().Length - 2));
                    }

                    // The sign comes from the raw text, so minutes are subtracted when the text
                    // starts with "-" and then share the sign of a negative hour.
                    return (decimal)(input.TrimStart().StartsWith("-") ? hour * 60 - minutes : hour * 60 + minutes);
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
