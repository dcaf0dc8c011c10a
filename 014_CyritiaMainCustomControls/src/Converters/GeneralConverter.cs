/*
 * Formats a bound value as display text, in one direction only. With a parameter, decimal, int and
 * DateTime values use the parameter's text as a format string and strings pass through. Other
 * types, and all values without a parameter, use their own ToString(). Null and any formatting
 * error give an empty string.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    /// <summary>
    /// Converter that formats int, decimal and datetime according to parameter string.
    /// Otherwise does ToString.</summary>
    public class GeneralConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                    return "";

                if (parameter != null)
                {
                    // Formatting uses the thread's current culture, not the culture argument:
                    // decimal 1234.5 with "N2" gives "1,234.50" under en-US.
                    if (value is decimal)
                        return ((decimal)value).ToString(parameter.ToString());
                    else if (value is int)
                        return ((int)value).ToString(parameter.ToString());
                    else if (value is DateTime)
                        return ((DateTime)value).ToString(parameter.ToString());
                    else if (value is string)
                        return (string)value;

                    else return value.ToString();
                }
                else
                    return value.ToString();
            }
            catch (Exception ex)
            {
                // An invalid format string, such as "Q" for a number, throws FormatException and
                // ends here as an empty string.
                Util.LogError(ex);
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
