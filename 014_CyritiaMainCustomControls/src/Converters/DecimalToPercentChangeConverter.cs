/*
 * Shows a growth factor as a percent change and back. For example, 1.05 becomes 0.05, which the
 * "p" format shows as five percent in the current culture.
 */
using Cyritia.Main.Utility;
using System;
using System.Windows;
using System.Windows.Data;

namespace Cyritia.Main.CustomControls.Converters
{
    public class DecimalToPercentChangeConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (value is decimal)
                {
                    decimal dec = (decimal)value - 1;
                    return dec.ToString("p");
                }
                return "";
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return "";
            }

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Reverses Convert by removing percent signs and spaces, dividing by 100 and
                // adding 1. A null value throws on ToString, so the method returns UnsetValue.
                return (Util.NumericOrZero(value.ToString().Replace("%", "").Replace(" ", "")) / 100) + 1;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return DependencyProperty.UnsetValue;
            }

        }
    }
}
