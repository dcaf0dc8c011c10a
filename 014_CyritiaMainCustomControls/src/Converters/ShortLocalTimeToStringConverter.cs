/*
 * Shows a NodaTime LocalTime through its ToShortTimeString and parses typed text back into a
 * LocalTime of whole hours and minutes with zero seconds. Input that is not a LocalTime displays
 * as an empty string, as does any display failure; a failed parse is logged and returns
 * DependencyProperty.UnsetValue.
 */
using System;
using System.Windows;
using System.Windows.Data;
using NodaTime;

using Cyritia.Main.Utility;


namespace Cyritia.Main.CustomControls.Converters
{
    public class ShortLocalTimeToStringConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            try {
                if (value is LocalTime) {
                    LocalTime shortTime = (LocalTime)value;
                    return shortTime.ToShortTimeString();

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

                // A null or non-string value leaves str null, so Trim throws and the catch returns
                // UnsetValue.
                string str = value as string;
                str = str.Trim();

                // Four characters that pass Util.IsInt are read as HHmm: "1530" splits into "15"
                // and "30".
                if (str.Length == 4 && Util.IsInt(str)) {
                    // 0900, 1530 format
                    hour = Util.IntegerOrZero(str.Substring(0, 2));
                    minutes = Util.IntegerOrZero(str.Substring(2, 2));
                }
                else {
                    // something else
                    string[] parts = str.Split(new char[] { ':', '-', ' ', '/', '\\', ';', '.', ',', '&' });
                    // Other text is split on any listed separator. "930" has none, so it is one
                    // part taken whole as the hour, while "9:15:40" uses only its first two parts.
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

                return new LocalTime(hour, minutes, 0);
            }
            catch (Exception exception) {
                Util.LogError(exception);
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
