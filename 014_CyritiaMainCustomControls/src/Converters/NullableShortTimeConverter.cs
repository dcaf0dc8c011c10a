/*
 * Shows a DateTime as 24-hour HH:mm text and parses typed text back by adding the clamped hour and
 * minute to Time.Today. Non-DateTime values show as an empty string, and blank text or any
 * exception gives null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class NullableShortTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is DateTime && value != null)
                {
                    DateTime theTime = (DateTime)value;
                    // HH is the 24-hour clock, so 16:45 stays 16:45 rather than becoming 04:45.
                    return theTime.ToString("HH:mm");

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
                int hour = 0;
                int minute = 0;

                // A null or non-string value makes Trim throw, and the catch turns that into null.
                // Whitespace-only text is trimmed to empty and returns null.
                string stringValue = value as string;
                stringValue = stringValue.Trim();
                if (String.IsNullOrEmpty(stringValue))
                {
                    return null;
                }

                // Four characters accepted by Util.IsInt are split by position, so "1645" becomes
                // 16 and 45. Other text is split on the listed separators, and only the first two
                // parts are used.
                if (stringValue.Length == 4 && Util.IsInt(stringValue))
                {
                    hour = Util.IntegerOrZero(stringValue.Substring(0, 2));
                    minute = Util.IntegerOrZero(stringValue.Substring(2, 2));
                }
                else
                {
                    string[] values = stringValue.Split(':', '-', ' ', '/', '\\', ';', '.', ',', '&');
                    if (values.Length == 1)
                    {
                        hour = Util.IntegerOrZero(values[0]);
                        minute = 0;
                    }
                    else if (values.Length >= 2)
                    {
                        hour = Util.IntegerOrZero(values[0]);
                        minute = Util.IntegerOrZero(values[1]);
                    }
                }

                // Clamping keeps the TimeSpan to 0–23 hours and 0–59 minutes, so "25:70" gives
                // 23:59 added to Time.Today.
                hour = Math.Max(0, Math.Min(hour, 23));
                minute = Math.Max(0, Math.Min(minute, 59));

                return Time.Today.Add(new TimeSpan(hour, minute, 0));
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return null;
            }
        }
    }
}
