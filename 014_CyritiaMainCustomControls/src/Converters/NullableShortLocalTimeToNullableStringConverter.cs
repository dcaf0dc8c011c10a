/*
 * Shows a NodaTime LocalTime as short time text and parses typed text back, returning null when
 * the hour or minute cannot be read. Results are clamped to 00:00–23:59, and their seconds are
 * always zero.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class NullableShortLocalTimeToNullableStringConverter : IValueConverter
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
                int? hour = 0;
                int? minute = 0;

                // A null or non-string value becomes null here, so Trim throws, and the catch
                // returns DependencyProperty.UnsetValue.
                string stringValue = value as string;

                stringValue = stringValue.Trim();
                // Four characters accepted by Util.IsInt are split by position, so "0930" yields
                // "09" and "30". A three-digit entry such as "930" is not split this way and is
                // read whole as the hour.
                if (stringValue.Length == 4 && Util.IsInt(stringValue))
                {
                    hour = Util.IntegerOrNull(stringValue.Substring(0, 2));
                    minute = Util.IntegerOrNull(stringValue.Substring(2, 2));
                }
                else
                {
                    // Split always returns at least one element, and any parts after the second,
                    // such as the seconds in "9:30:15", are ignored.
                    string[] values = stringValue.Split(':', '-', ' ', '/', '\\', ';', '.', ',', '&');
                    if (values.Length == 1)
                    {
                        hour = Util.IntegerOrNull(values[0]);
                        minute = 0;
                    }
                    else if (values.Length >= 2)
                    {
                        hour = Util.IntegerOrNull(values[0]);
                        minute = Util.IntegerOrNull(values[1]);
                    }
                }

                // If IntegerOrNull returns null for either part, the whole result is null.
                // Readable values are clamped, so 25:70 becomes 23:59.
                if (hour.HasValue && minute.HasValue)
                {
                    hour = Math.Max(0, Math.Min(hour.Value, 23));
                    minute = Math.Max(0, Math.Min(minute.Value, 59));
                    return new LocalTime(hour.Value, minute.Value, 0);
                }
                else
                {
                    return null;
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
