using System;
using System.Windows;
using System.Windows.Data;
using NodaTime;
using Telerik.Windows.Controls;

namespace Cyritia.Main.CustomControls.Converters
{
    public partial class ToTelerikGridLineVisibilityConverter : IValueConverter {

        /// <summary>
        /// Converts a GridGridLinesVisibility into the grid's GridLinesVisibility of the same
        /// name. Any other value passes through unchanged.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (value is Cyritia.Main.Common.GridColumns.GridGridLinesVisibility lines) {
                return Enum.Parse<GridLinesVisibility>(lines.ToString());
            }
            return value;
        }

        /// <summary>
        /// One-way converter: writing back always leaves the source property unchanged.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return DependencyProperty.UnsetValue;
        }

    }
}
