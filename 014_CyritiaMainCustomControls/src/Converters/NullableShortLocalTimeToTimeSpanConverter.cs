/*
 * Converts a nullable NodaTime LocalTime to a TimeSpan with the same hour, minute and second, and
 * back again. Null maps to null in both directions; any other type going forward, or an error,
 * gives a zero TimeSpan.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class NullableShortLocalTimeToTimeSpanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return null;
                }
                else if (value is LocalTime)
                {
                    LocalTime theTime = (LocalTime)value;
                    // Sub-second precision is dropped, so 08:15:30.250 becomes 08:15:30.
                    return new TimeSpan(theTime.Hour, theTime.Minute, theTime.Second);
                }
                else
                {
                    return new TimeSpan(0, 0, 0);
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return new TimeSpan(0, 0, 0);
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // The as cast makes any non-TimeSpan value null, which then returns null. Hours
                // takes only the hour component, so a span of 1 day 2:30 becomes 02:30. A negative
                // span makes the LocalTime constructor throw, which ends in UnsetValue.
                TimeSpan? ts = value as TimeSpan?;

                if (!ts.HasValue)
                {
                    return null;
                }

                return new LocalTime(ts.Value.Hours, ts.Value.Minutes, ts.Value.Seconds);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
