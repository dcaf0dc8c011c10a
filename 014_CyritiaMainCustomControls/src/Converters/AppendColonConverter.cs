/*
 * WPF converter that renders a bound value as its text plus a colon, so 42 becomes "42:" and null
 * becomes an empty string.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class AppendColonConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                return value == null ? "" : value.ToString() + ":";
            }
            catch (Exception ex)
            {
                // If ToString throws, the error is logged and the unconverted value is returned.
                Util.LogError(ex);
                return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
