/*
 * Formats a decimal with group separators and two to six decimals, and parses text back with the
 * current culture. It falls back to 0 in the cases where the other decimal converters give null.
 */
using Cyritia.Main.Utility;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Cyritia.Main.CustomControls.Converters
{
    public class DecimalToThousandSeparatorStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is decimal)
                {
                    decimal amount = (decimal)value;
                    // The custom format keeps at least one integer digit and rounds beyond six
                    // decimals. With comma grouping and a dot decimal, 1234567.5 gives
                    // "1,234,567.50" and 0.1234567 gives "0.123457".
                    return amount.ToString("###,###,###,###,##0.00####");
                }
                return "";
            }
            catch (Exception ex)
            {
                Utility.Util.LogError(ex);
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // handle empty strings
                if (value == null)
                    return 0;

                // correct culture
                culture = CultureInfo.CurrentCulture;

                // convert
                decimal result;
                if (decimal.TryParse(value.ToString().Replace(",,", ",").Replace("..", "."), NumberStyles.Number, culture.NumberFormat, out result))
                {
                    return result;
                }
                // The fallback 0 is a boxed int, not a decimal, and the same value is returned for
                // null input, unparsable text and logged exceptions.
                return 0;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return 0;
            }

        }
    }


  
}
