using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    /// <summary>
    /// Converter that takes multiple integer values and calculates boolean by comparing each given value to next one
    /// and using result of AND function.
    /// </summary>
    public class IntegerEqualityToBooleanByAndMultiValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// Fewer than two values count as equal. Any non-int value, including UnsetValue, returns
        /// false at once.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                //start value formulation succesfully
                bool value = true;
                if (values.Length < 2)
                    return value;
                for (int i = 0; i < values.Length - 1; i++)
                {
                    if (!(values[i] is int) || !(values[i + 1] is int))
                    {
                        return false;
                    }
                    value &= ((int)values[i]).Equals((int)values[i + 1]);
                }
                return value;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return DependencyProperty.UnsetValue;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
