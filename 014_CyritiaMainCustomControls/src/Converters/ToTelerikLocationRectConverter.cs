/*
 * Turns a SimpleLocationRect into a map LocationRect spanned by its two corner locations, using
 * their LatitudeOrZero and LongitudeOrZero values cast to double. Any other value, null included,
 * passes through unchanged, and ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Windows.Data;
using NodaTime;
using Telerik.Windows.Controls;

using Cyritia.Main.GisProvider.Data;
using Telerik.Windows.Controls.Map;

namespace Cyritia.Main.CustomControls.Converters
{
    public class ToTelerikLocationRectConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (value is SimpleLocationRect) {
                var locs = (SimpleLocationRect)value;
                Location l1 = new Location((double)locs.Location1.LatitudeOrZero, (double)locs.Location1.LongitudeOrZero);
                Location l2 = new Location((double)locs.Location2.LatitudeOrZero, (double)locs.Location2.LongitudeOrZero);
                return new LocationRect(l1, l2);
            }
            return value;

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return null;
        }
    }

}
