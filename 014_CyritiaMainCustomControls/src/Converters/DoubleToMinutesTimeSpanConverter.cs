/*
 * Turns a whole number of minutes into a TimeSpan and a TimeSpan back into whole minutes. Convert
 * unboxes an int, so a boxed double, null or any other type is logged and returned unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    /// <summary> Converter for <see cref="TimeSpan"/>-format to number of minutes</summary>
    public class DoubleToMinutesTimeSpanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Minutes above 59 carry into hours: 90 gives 01:30:00.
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
                // The cast truncates toward zero, so 1 min 59 s gives 1.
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
