/*
 * Shows a nullable decimal fraction as percentage text and reads typed percentages back as a
 * fraction, so 0.125 displays as about 12.50 % and "12.5 %" comes back as 0.125. Null, non-decimal
 * or failing input becomes an empty string going forward and null going back.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class NullableDecimalToPercentStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is decimal? && value != null)
                {
                    decimal? percentDec = (decimal?)value;
                    // The "p" format multiplies by 100, rounds to two decimals and applies the
                    // current culture's percent pattern.
                    return percentDec.Value.ToString("p");
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return "";
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int maxPercent = 100;
            try
            {
                // Percent signs and spaces are removed first, so "12.5 %" reaches NumericOrNull as
                // "12.5", and 12.5 / 100 gives 0.125.
                decimal? parsedValue = Util.NumericOrNull(value.ToString()
                                                               .Replace("%", "")
                                                               .Replace(" ", ""));
                
                if (parsedValue != null)
                {
                    return parsedValue / maxPercent;
                }
                else
                {
                    return null;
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
