using System;
using System.Windows.Data;
using System.Globalization;
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.CustomControls.Converters
{
    /// <summary>
    /// Used in data-modification views to get looks date strings to correct format.
    /// </summary>
    public class LocalDateConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is LocalDate)
                {
                    var localDate = (LocalDate)value;
                    return localDate.ToString("d", null);
                }
                return "";
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is string)
                {
                    DateTime result;
                    if (DateTime.TryParse(value.ToString(), out result))
                        return result.ToNodaLocalDate();
                    return null;
                }
                else if (value != null && value.ToString() != string.Empty)
                {
                    return System.Convert.ToDateTime(value).ToNodaLocalDate();
                }
            }
            catch (FormatException fEx)
            {
#if DEBUG
                System.Windows.MessageBox.Show(value.ToString());
#endif
            }
            catch(Exception ex)
            {
                Util.LogError(ex);
            }
            return null;
        }

        #endregion
    }
}
