/*
 * Turns a List<SimpleCoordinate> into a map LocationCollection with one Location per coordinate,
 * in list order, from LatitudeOrZero and LongitudeOrZero cast to double; an empty list gives an
 * empty collection. Other values, including arrays and other sequence types, pass through
 * unchanged, and ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Windows.Data;
using NodaTime;
using Telerik.Windows.Controls;
using System.Collections.Generic;

using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Utility;
using Telerik.Windows.Controls.Map;

namespace Cyritia.Main.CustomControls.Converters
{
    public class ToTelerikWayPointsConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            var list = value as List<SimpleCoordinate>;
            if (list != null) {
                LocationCollection locs = new LocationCollection();
                foreach (var sc in list) {
                    locs.Add(new Location((double)sc.LatitudeOrZero, (double)sc.LongitudeOrZero));
                }
                return locs;
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return null;
        }
    }
}
