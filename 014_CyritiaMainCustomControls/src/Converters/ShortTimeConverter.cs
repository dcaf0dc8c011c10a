/*
 * Shows a DateTime as 24-hour "HH:mm" and parses typed hours and minutes back onto the date given
 * by Time.Today. Parsing accepts four digits such as "0915", or numbers split by any listed
 * separator. It then clamps hours to 0–23 and minutes to 0–59.
 */
using System;
using System.Windows;
using System.Windows.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class ShortTimeConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            try {
                if (value is DateTime) {
                    DateTime shortTime = (DateTime)value;
                    return shortTime.ToString("HH:mm");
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

                // A null or non-string value makes Trim throw; the catch logs it and returns
                // UnsetValue.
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
                    // String.Split returns at least one part, so an empty string lands here as one
                    // empty part, and text with a separator takes the next branch.
                    if (parts.Length == 1) {
                        hour = Util.IntegerOrZero(parts[0]);
                        minutes = 0;
                    }
                    else if (parts.Length>=2) {
                        hour = Util.IntegerOrZero(parts[0]);
                        minutes = Util.IntegerOrZero(parts[1]);
                    }
                }

                // assure value
                hour = Math.Max(0, Math.Min(hour, 23));
                // Clamping keeps the TimeSpan inside one day: an hour of 25 becomes 23 and 75
                // minutes become 59, with no carry into the hour.
                minutes = Math.Max(0, Math.Min(minutes, 59));

                return Time.Today.Add(new TimeSpan(hour, minutes, 0));
            }
            catch (Exception exception) {
                Util.LogError(exception);
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
