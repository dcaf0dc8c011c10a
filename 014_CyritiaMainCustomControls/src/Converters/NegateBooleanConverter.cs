/*
 * Inverts a bool in both binding directions, so Convert and ConvertBack perform the same operation
 * and a value round-trips unchanged.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class NegateBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Unboxing throws when the value is null or not a bool. The catch logs it and
                // returns DependencyProperty.UnsetValue, which tells WPF that the converter
                // produced no value.
                bool inputStatus = (bool)value;
                return !inputStatus;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return DependencyProperty.UnsetValue;
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                bool inputStatus = (bool)value;
                return !inputStatus;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
