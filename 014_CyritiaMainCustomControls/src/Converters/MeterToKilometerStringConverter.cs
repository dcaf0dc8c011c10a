/*
 * Formats a distance in metres as text: whole metres below 1000, and kilometres with at most one
 * decimal from 1000 up. Only int and decimal are formatted, other values pass through, and the
 * view cannot write back.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class MeterToKilometerStringConverter : IValueConverter
    {
        #region IValueConverter implementation
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is int)
                {
                    var retVal = (int)value;
                    if (retVal < 1000)
                        return retVal.ToString() + " m";

                    // ".#" drops a zero decimal and follows the current culture: 1000 gives "1 km"
                    // and 12340 gives "12.3 km". Negative distances are below 1000, so they stay
                    // in metres.
                    return (retVal / 1000d).ToString(".#") + " km";
                }
                else if (value is decimal)
                {
                    var retVal = (decimal)value;
                    // A decimal keeps its scale in ToString, so 12.50m gives "12.50 m".
                    if (retVal < 1000)
                        return retVal.ToString() + " m";

                    return (retVal / 1000.0M).ToString(".#") + " km";
                }
                else
                    return value;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return value.ToString();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                return DependencyProperty.UnsetValue;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return 0;
            }
        }
        #endregion
    }
}
