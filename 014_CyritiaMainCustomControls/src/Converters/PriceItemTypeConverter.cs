/*
 * Unboxes a bound value to int in Convert and to PIY_PriceItemType in ConvertBack. Unboxing needs
 * the boxed type to match, so a string or a boxed long throws; the error is logged and
 * DependencyProperty.UnsetValue is returned.
 */
using System;
using System.Windows;
using System.Windows.Data;

using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class PriceItemTypeConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            try {
                return (int)value;
            } catch (Exception exception) {
                Util.LogError(exception);
            }
            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            try {
                return (PIY_PriceItemType)value;
            } catch (Exception exception) {
                Util.LogError(exception);
            }
            return DependencyProperty.UnsetValue;
        }
    }
}
