using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    /// <summary>
    /// Used by radiobuttons, to check if they are to be checked with current value.</summary>
    /// <remarks> Ambiguous name with <see cref="Main.Common.Converters.EnumToBooleanConverter"/> </remarks>
    public class EnumToBooleanConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // HasFlag is true when every bit of the parameter is set in the value. A
                // zero-valued parameter therefore always matches. Differing enum types throw and
                // leave the binding unset.
                return ((Enum)value).HasFlag((Enum)parameter);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return DependencyProperty.UnsetValue;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Only a check writes back the parameter; unchecking does nothing, so the radio
                // button that becomes checked sets the value.
                return value.Equals(true) ? parameter : System.Windows.Data.Binding.DoNothing;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return DependencyProperty.UnsetValue;
            }
        }

        #endregion
    }
}
