/*
 * Shows a decimal through Util.CheckForNullDecimalStr and parses edited text back with the current
 * culture. Null or unparsable text yields null, and a logged exception yields UnsetValue.
 */
using Cyritia.Main.Utility;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Cyritia.Main.CustomControls.Converters
{
    public class DecimalToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is decimal)
                {
                    return Utility.Util.CheckForNullDecimalStr(value);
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
                // NumberStyles.Number allows surrounding spaces, a leading or trailing sign, group
                // separators and one decimal point. Before parsing, ",," and ".." are reduced in
                // one pass, so "1...5" still holds ".." and fails.
                if (decimal.TryParse(value.ToString().Replace(",,", ",").Replace("..", "."), NumberStyles.Number, culture.NumberFormat, out result))
                {
                    return result;
                }
                return null;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                // Here UnsetValue is returned on failure, which leaves the binding source
                // unchanged, whereas the no-decimal converter returns null.
                return DependencyProperty.UnsetValue;
            }

        }
    }


  
}
