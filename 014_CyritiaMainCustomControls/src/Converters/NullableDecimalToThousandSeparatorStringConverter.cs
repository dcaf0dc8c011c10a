/*
 * Shows a nullable decimal with grouped thousands and two to six decimals, and parses edited text
 * back to a decimal using the current culture. Non-decimal values and text that fails to parse map
 * to null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class NullableDecimalToThousandSeparatorStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is decimal?)
                {
                    if ((decimal?)value != null)
                    {
                        // Each comma in the pattern asks for the culture's group separator rather
                        // than a literal character, so 1234567.5 shows as 1,234,567.50 under en-US
                        // settings.
                        return ((decimal?)value).Value.ToString("###,###,###,###,##0.00####");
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
                    // NumberStyles.Number accepts group separators, so the grouped text from
                    // Convert parses back. A doubled "," or "." is first collapsed to one, and the
                    // culture argument is ignored in favour of CurrentCulture.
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
