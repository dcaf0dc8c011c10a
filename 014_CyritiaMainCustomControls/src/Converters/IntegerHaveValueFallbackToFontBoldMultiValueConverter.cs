/*
 * Chooses Bold or Normal from a list of bound integers and a parameter giving an index. The value
 * at that index is bold only when it is positive and every earlier value is zero or less, so only
 * the first positive value can be bold.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.Converters
{
    public class IntegerHaveValueFallbackToFontBoldMultiValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                string param = parameter as string;
                if (string.IsNullOrEmpty(param))
                    return System.Windows.FontWeights.Normal;

                // Only the first value is checked for UnsetValue. An unset or non-int later value
                // fails the cast below and returns UnsetValue through the catch, as does a
                // non-numeric parameter or an index past the end.
                if(values[0] == DependencyProperty.UnsetValue)
                    return System.Windows.FontWeights.Normal;

                int index = int.Parse(param);
                int[] intValues = Array.ConvertAll(values, o => (int)o);
                // E.g. for values 0, 3, 5, parameter "1" gives Bold, while "2" gives Normal
                // because the value at index 1 is already positive.
                for (int i=0; i < index+1; i++)
                {
                    int iteratedValue = intValues[i];
                    if (i < index && iteratedValue > 0)
                        return System.Windows.FontWeights.Normal;
                    if (i == index && iteratedValue > 0)
                        return System.Windows.FontWeights.Bold;
                    if (i == index)
                        return System.Windows.FontWeights.Normal;
                }
                return System.Windows.FontWeights.Normal;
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
