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
                // True only when the value equals the parameter. Differing enum types compare
                // as unequal.
                return value.Equals(parameter);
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
