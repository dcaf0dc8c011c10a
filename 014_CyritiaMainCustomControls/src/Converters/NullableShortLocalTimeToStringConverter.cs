/*
 * Shows a NodaTime LocalTime as short time text and parses typed text back into a LocalTime with
 * zero seconds, clamped to 00:00–23:59. Only null or empty input gives null; other text yields a
 * time, and exceptions yield DependencyProperty.UnsetValue.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class NullableShortLocalTimeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is LocalTime)
                {
                    LocalTime theTime = (LocalTime)value;
                    return theTime.ToShortTimeString();
                }

                return null;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return null;
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                int hour = 0;
                int minute = 0;

                // The as cast turns a non-string value into null, so it is treated like empty
                // input.
                string stringValue = value as string;
                if (string.IsNullOrEmpty(stringValue))
                {
                    return null;
                }

                stringValue = stringValue.Trim();
                // Four characters accepted by Util.IsInt are split by position, so "1645" is read
                // as 16 and 45. Other text is split on the listed separators, so "16.45" and "16
                // 45" give the same parts.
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

                // Parts are read with IntegerOrZero, and clamping keeps the LocalTime constructor
                // in range, so "99:99" becomes 23:59. Whitespace-only text is trimmed to empty
                // after the empty check, so it still reaches this point.
                hour = Math.Max(0, Math.Min(hour, 23));
                minute = Math.Max(0, Math.Min(minute, 59));

                return new LocalTime(hour, minute, 0);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return System.Windows.DependencyProperty.UnsetValue;
            }
        }
    }
}
