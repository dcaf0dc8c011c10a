/*
 * Shows a nullable int as plain text and parses edited text back using the current culture,
 * returning null for a non-int value or for text that does not parse.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class NullableIntToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is int?)
                {
                    if ((int?)value != null)
                    {
                        // ToString() applies no grouping, so 1000 shows as 1000.
                        return ((int?)value).Value.ToString();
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
                    culture = CultureInfo.CurrentCulture;
                    // NumberStyles.Number lets group separators and a decimal point through. In
                    // en-US, "1,000" gives 1000 and "12.00" gives 12, while "12.5" fails because
                    // its fraction is not zero and so yields null.
                    if (Int32.TryParse(value.ToString(),
                                       NumberStyles.Number,
                                       culture.NumberFormat,
                                       out int result))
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
