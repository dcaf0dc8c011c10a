/*
 * Maps a Visibility to a grid row height. Visible, or any value that is not a Visibility such as
 * null, gives Auto, so the row sizes to its content. Hidden and Collapsed give 0 pixels, as does a
 * failure, which is also logged. ConvertBack returns UnsetValue.
 */
using System;
using System.Windows;
using System.Windows.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class VisibilityToAutoHeightConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            try {
                Visibility? visibility = value as Visibility?;
                if (!(visibility.HasValue) || visibility.Value == Visibility.Visible) {
                    return new GridLength(1, GridUnitType.Auto);
                }
                else {
                    return new GridLength(0, GridUnitType.Pixel);
                }
            }
            catch (Exception exception) {
                Util.LogError(exception);
                return new GridLength(0, GridUnitType.Pixel);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return DependencyProperty.UnsetValue;
        }
    }
}
