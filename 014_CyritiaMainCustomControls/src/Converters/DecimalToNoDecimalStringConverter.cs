/*
 * Shows a decimal through Util.CheckForNullDecimalNoDecimalsStr and parses edited text back into a
 * decimal using the current culture. Inputs that are not decimals show as empty text.
 */
using Cyritia.Main.Utility;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Cyritia.Main.CustomControls.Converters
{
    public class DecimalToNoDecimalStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is decimal)
                {
                    return Utility.Util.CheckForNullDecimalNoDecimalsStr(value);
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
                    return null;

                // correct culture
                culture = CultureInfo.CurrentCulture;

                // convert
                decimal result;
                // Doubled separators are collapsed in one pass, so "1..5" reads as 1.5 where "."
                // is the decimal point. Text that still fails gives null, as does a logged
                // exception.
                if (decimal.TryParse(value.ToString().Replace(",,", ",").Replace("..", "."), NumberStyles.Number, culture.NumberFormat, out result))
                {
                    return result;
                }
                return null;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return null;
            }

        }
    }



}
