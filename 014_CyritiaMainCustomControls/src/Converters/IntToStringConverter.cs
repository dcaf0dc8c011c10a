/*
 * Shows a nullable int as text and parses text back to an int, falling back to zero in both
 * directions. Null or a non-int value shows "0", and text that does not parse returns 0.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    /// <summary> Converter for nullable integer to string and back
    /// </summary>
    public class IntToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // A boxed int? is either null or a boxed int, so this matches any int, and null
                // falls through to "0".
                if (value is int?)
                {
                    if (((int?)value).HasValue)
                    {
                        var retVal = ((int?)value).Value;
                        return retVal.ToString();
                    }
                }

                return "0";
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return "0";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null) return 0;
                // The culture argument is replaced by the current culture. With
                // NumberStyles.Number below, group separators and a sign are allowed, so "1,234"
                // gives 1234 under en-US, while "12.5" fails and TryParse leaves 0.
                culture = CultureInfo.CurrentCulture;

                int retVal;
                int.TryParse(value.ToString(), NumberStyles.Number, culture.NumberFormat, out retVal);
                
                return retVal;    
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return 0;
            }
        }
    }
}
