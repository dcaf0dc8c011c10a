/*
 * Shows a DateTime as the current culture's short date and parses edited text back into a
 * DateTime. Unexpected errors are logged, and the method returns empty text or null instead of
 * throwing.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Cyritia.Main.CustomControls.Converters
{
    public class DateConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType,
           object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (value is DateTime)
                {
                    DateTime dt = (DateTime)value;
                    // The "d" format with no provider follows the current thread culture, and the
                    // time of day is dropped.
                    return dt.ToString("d");
                }
                return "";
            }
            catch (Exception ex)
            {
                Utility.Util.LogError(ex);
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType,
           object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (value is string)
                {
                    DateTime dt;
                    // Text that fails to parse, an empty string included, gives null rather than
                    // an error.
                    bool ok = DateTime.TryParse(value.ToString(), out dt);
                    if (ok)
                        return dt;
                    else
                        return null;
                }
                else if (value != null && value.ToString() != string.Empty)
                {
                    // A non-string, non-empty value goes through System.Convert. A FormatException
                    // from it is ignored without logging, other exceptions are logged, and both
                    // cases end in null.
                    return System.Convert.ToDateTime(value);
                }
            }
            catch (FormatException) { }
            catch (Exception ex)
            {
                Utility.Util.LogError(ex);
            }
            return null;
        }
        #endregion
    }
}
