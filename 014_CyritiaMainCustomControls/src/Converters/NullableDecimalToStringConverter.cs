/*
 * Formats a nullable decimal as text with two to six decimals and parses edited text back using
 * the current culture. Anything that is not a decimal, and any text that fails to parse, maps to
 * null, so the bound property can be cleared.
 */
using NodaTime;
using System;
using System.Globalization;
using System.Windows.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class NullableDecimalToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is decimal?)
                {
                    if ((decimal?)value != null)
                    {
                        // The pattern #0.00#### keeps at least one integer digit and two decimals
                        // and rounds anything past six decimals, so 3.1 shows as 3.10.
                        return ((decimal?)value).Value.ToString("#0.00####");
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return null;
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return null;
                }
                else
                {
                    // The culture argument is replaced by CurrentCulture, and doubled separators
                    // are collapsed before parsing, so "1..5" parses as 1.5 where "." is the
                    // decimal point.
                    culture = CultureInfo.CurrentCulture;
                    if (Decimal.TryParse(value.ToString()
                                          .Replace(",,", ",")
                                          .Replace("..", "."),
                                          NumberStyles.Number,
                                          culture.NumberFormat,
                                          out decimal result))
                    {
                        return result;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return null;
            }
        }
    }
}
