/*
 * Shows a nullable decimal with its sign flipped and parses edited text back with the sign flipped
 * again, so a stored -5 appears as 5.00 and typing 5 stores -5. Non-decimal values and unparsable
 * text map to null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class NullableNegatedDecimalToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is decimal?)
                {
                    if ((decimal?)value != null)
                    {
                        // The pattern #0.00# shows two or three decimals and rounds beyond that,
                        // so 1.2344 is negated and shown as -1.234.
                        return (((decimal?)value).Value * -1).ToString("#0.00#");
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
                    // A doubled "," or "." is collapsed before parsing with the current culture,
                    // which overrides the culture argument. So "12..5" becomes 12.5 and is stored
                    // as -12.5.
                    culture = CultureInfo.CurrentCulture;
                    if (Decimal.TryParse(value.ToString()
                                          .Replace(",,", ",")
                                          .Replace("..", "."),
                                          NumberStyles.Number,
                                          culture.NumberFormat,
                                          out decimal result))
                    {
                        return -result;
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
