using System;
using System.Windows;
using System.Windows.Data;
using NodaTime;
using Telerik.Windows.Controls;

namespace Cyritia.Main.CustomControls.Converters
{
    public partial class ToTelerikGridLineVisibilityConverter : IValueConverter {

        /// <summary>
        /// One-way converter: writing back always leaves the source property unchanged.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return DependencyProperty.UnsetValue;
        }

    }
}
