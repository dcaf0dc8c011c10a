/*
 * Unboxes a bound status to int for the view and casts the view's value back to
 * DIS_DeliveryInvoiceStatus. A failed cast in either direction is logged and returns
 * DependencyProperty.UnsetValue, so no wrong value is passed on.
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
    /// Used in status selector. Values maps to <see cref="DIS_DeliveryInvoiceStatus"/>.</summary>
    public class DeliveryInvoiceStatusConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Unboxing to int succeeds only for a boxed int or an enum whose underlying type
                // is int; null or any other type throws into the catch.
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
            try
            {
                return (DIS_DeliveryInvoiceStatus)value;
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
