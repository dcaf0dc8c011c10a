/*
 * Converts between a NodaTime LocalDate and its short-date text. Non-date values give null. Going
 * back, strings pass through DateTime.TryParse and other non-empty values through
 * Convert.ToDateTime, and each result is then passed to ToNodaLocalDate.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class NullableLocalDateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is LocalDate)
                {
                    LocalDate date = (LocalDate)value;
                    // Pattern "d" with a null provider uses the current culture's short date
                    // pattern.
                    return date.ToString("d", null);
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
                if (value is string)
                {
                    if (DateTime.TryParse(value.ToString(), out DateTime result))
                        return result.ToNodaLocalDate();
                    else
                        return null;
                }
                else if (value != null && value.ToString() != String.Empty)
                    return System.Convert.ToDateTime(value).ToNodaLocalDate();
            }
            catch (FormatException)
            {
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }

            // Non-string values that are null or print as empty end here. So do a FormatException,
            // which is dropped without logging, and any other exception, which is logged first.
            return null;
        }
    }
}
