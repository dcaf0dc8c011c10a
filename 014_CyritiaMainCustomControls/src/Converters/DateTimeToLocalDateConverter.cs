/*
 * Converts between a DateTime and a NodaTime LocalDate in either direction. Convert and
 * ConvertBack each check the incoming type and build the other type from year, month and day, so
 * time of day and DateTime kind are dropped. Anything else gives null, and exceptions are logged.
 */
using Cyritia.Main.Utility;
using NodaTime;
using System;
using System.Windows;
using System.Windows.Data;

namespace Cyritia.Main.CustomControls.Converters
{
    public class DateTimeToLocalDateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (value is DateTime)
                {
                    DateTime dt = (DateTime)value;
                    // A DateTime at 23:45 becomes just its day, and converting back gives midnight
                    // on that day.
                    return new LocalDate(dt.Year, dt.Month, dt.Day);
                }
                if (value is LocalDate)
                {
                    LocalDate ld = (LocalDate)value;
                    return new DateTime(ld.Year, ld.Month, ld.Day);
                }
                return null;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                // A failure in Convert yields an empty string, while a failure in ConvertBack
                // yields UnsetValue.
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (value is LocalDate)
                {
                    LocalDate ld = (LocalDate)value;
                    return new DateTime(ld.Year, ld.Month, ld.Day);
                }
                if (value is DateTime)
                {
                    DateTime dt = (DateTime)value;
                    return new LocalDate(dt.Year, dt.Month, dt.Day);
                }
                return null;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
