/*
 * Works like the two-decimal converter, except that it shows "-" in place of empty text. This
 * happens when the value is not a decimal, null included, and when formatting throws.
 */
using System;
using Cyritia.Main.Utility;
using System.Windows.Data;
using System.Windows;
using System.Globalization;

namespace Cyritia.Main.CustomControls.Converters
{
    public class DecimalToTwoDecimalStringOrMinusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is decimal)
                {
                    return Utility.Util.CheckForNullDecimalTwoDecimalsStr(value);
                }
                return "-";
            }
            catch (Exception ex)
            {
                Utility.Util.LogError(ex);
                return "-";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // handle empty strings
                if (value == null)
                    return null;

                // correct culture
                culture = CultureInfo.CurrentCulture;

                // convert
                decimal result;
                // A lone "-" has no digits, so it fails to parse and goes back as null. The
                // placeholder therefore round-trips to an empty value.
                if (decimal.TryParse(value.ToString().Replace(",,", ",").Replace("..", "."), NumberStyles.Number, culture.NumberFormat, out result))
                {
                    return result;
                }
                return null;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return DependencyProperty.UnsetValue;
            }
        }
    }

}
