/*
 * Converts a whole number of minutes to a TimeSpan and back; a value of the wrong type, including
 * null, is logged and returned unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    /// <summary> Converter for <see cref="TimeSpan"/>-format to number of minutes
    /// </summary>
    public class IntegerToMinutesTimeSpanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Minutes above 59 carry into hours: 135 gives 02:15:00, and a negative count
                // gives a negative span.
                return new TimeSpan(0, (int)value, 0);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var ts = (TimeSpan)value;
                // Seconds are truncated away: 2 min 59 s gives 2.
                return (int)ts.TotalMinutes;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return value;
            }
        }
    }
}
