/*
 * Reduces a DateTime to its time of day as a TimeSpan, and turns a TimeSpan back into a DateTime
 * on a fixed calendar day.
 */
using Cyritia.Main.Utility;
using System;
using System.Windows.Data;

namespace Cyritia.Main.CustomControls.Converters
{
    public class DateTimeToTimeSpanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (value is DateTime)
                {
                    DateTime dt = (DateTime)value;
                    // The date and milliseconds are dropped, so 08:15:30.250 gives 08:15:30.
                    return new TimeSpan(dt.Hour, dt.Minute, dt.Second);
                }
                return null;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return null;
            // There is no try block, so a non-TimeSpan value throws to the caller. Days are
            // dropped: 1 day 2 hours gives 02:00.
            TimeSpan ts = (TimeSpan)value;
            return new DateTime(2015, 12, 1, ts.Hours, ts.Minutes, ts.Seconds);
        }
    }
}
