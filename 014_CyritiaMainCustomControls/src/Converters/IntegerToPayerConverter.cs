/*
 * Passes a payer value to the view as its int and casts the view's value back to PAY_Payer. A
 * failed cast in either direction is logged and gives DependencyProperty.UnsetValue.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.CustomControls.Converters
{
    /// <summary>
    /// Used in status selector. Values maps to <see cref="PaymentTypes"/>.</summary>
    public class IntegerToPayerConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Unboxing accepts only a boxed int or an enum whose underlying type is int.
                return (int)value;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return DependencyProperty.UnsetValue;
            }
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Starts as UnsetValue, so null skips the cast without logging, and a failed cast also
            // falls through to this value.
            object retVal = DependencyProperty.UnsetValue;
            try
            {
                if (value != null)
                    retVal = (PAY_Payer)value;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }

            return retVal;
        }
        #endregion
    }
}
