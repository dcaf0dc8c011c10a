/*
 * Maps a bound number to Visibility: Visible when it is greater than zero, otherwise Collapsed,
 * including for null, zero, negatives and errors. Ints and decimals are compared directly. Any
 * other value is turned to text and read through Util.IntegerOrZero. The hidden state used is
 * Collapsed, which also removes the element from layout.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    /// <summary> Takes int, nullable int, decimal, nullable decimal and anything else.
    /// If int, nullable int, decimal, nullable decimal is over 0, visibility is VISIBLE, otherwise COLLAPSED.
    /// If anything else, trys to convert value to integer. 
    /// </summary>
    public class NumberHasValueToHiddenVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                    return Visibility.Collapsed;

                if (value is int)
                {
                    if ((int)value > 0)
                        return Visibility.Visible;
                    return Visibility.Collapsed;
                }
                if (value is int?)
                {
                    if (((int?)value) > 0)
                        return Visibility.Visible;
                    return Visibility.Collapsed;
                }
                if (value is decimal)
                {
                    if ((decimal)value > 0)
                        return Visibility.Visible;
                    return Visibility.Collapsed;
                }
                if (value is decimal?)
                {
                    if (((decimal?)value) > (decimal)0.0)
                        return Visibility.Visible;
                    return Visibility.Collapsed;
                }
                
                // Any other type, such as long, double or string, is judged by the integer
                // Util.IntegerOrZero reads from its text.
                var num = Util.IntegerOrZero(value.ToString());
                if (num > 0)
                    return Visibility.Visible;
                return Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
            // Reached only after an exception, so an error hides the element.
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Works in one direction only; nothing is written back.
            return DependencyProperty.UnsetValue;
        }
    }
}
