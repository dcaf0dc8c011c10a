/*
 * Stores a time of day as minutes since midnight and shows it as "HH:mm". Convert adds an int or
 * decimal minute count to Time.Today and formats the result. ConvertBack parses text the same way
 * as the other time converters and returns hour * 60 + minutes.
 */
using System;
using System.Windows;
using System.Windows.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class ShortTimeToMinutesConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            try {
                DateTime now = Time.Today;
                // Only a boxed int or decimal is accepted; a long or double shows as an empty
                // string. With Time.Today at midnight, 90 shows as "01:30", and 1500 passes the
                // day's end and shows as "01:00".
                if (value is int || value is decimal) {
                    DateTime val = now.AddMinutes(System.Convert.ToDouble(value));
                    return val.ToString("HH:mm");
                }
                else {
                    return "";
                }
            }
            catch (Exception exception) {
                Util.LogError(exception);
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            try {
                Int32 hour = 0;
                Int32 minutes = 0;

                // Null input makes Trim throw, which ends in UnsetValue.
                string str = value as string;
                str = str.Trim();

                if (str.Length == 4 && Util.IsInt(str)) {
                    // 0900, 1530 format
                    hour = Util.IntegerOrZero(str.Substring(0, 2));
                    minutes = Util.IntegerOrZero(str.Substring(2, 2));
                }
                else {
                    // something else
                    string[] parts = str.Split(new char[] { ':', '-', ' ', '/', '\\', ';', '.', ',', '&' });
                    if (parts.Length == 1) {
                        hour = Util.IntegerOrZero(parts[0]);
                        minutes = 0;
                    }
                    else if (parts.Length >= 2) {
                        hour = Util.IntegerOrZero(parts[0]);
                        minutes = Util.IntegerOrZero(parts[1]);
                    }
                }

                // assure value
                hour = Math.Max(0, Math.Min(hour, 23));
                minutes = Math.Max(0, Math.Min(minutes, 59));

                // The result lies between 0 and 1439; "1530" gives 15 * 60 + 30 = 930.
                return hour * 60 + minutes;
            }
            catch (Exception exception) {
                Util.LogError(exception);
                return DependencyProperty.UnsetValue;
            }
        }
    }

}
