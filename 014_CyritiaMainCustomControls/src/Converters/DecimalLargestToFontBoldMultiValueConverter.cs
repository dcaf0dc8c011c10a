/*
 * Returns Bold when the first bound value is a decimal at least as large as every other bound
 * value, and Normal otherwise. A logged exception returns UnsetValue.
 */
using Cyritia.Main.Utility;
using System;
using System.Windows;
using System.Windows.Data;

namespace Cyritia.Main.CustomControls.Converters
{
    public class DecimalLargestToFontBoldMultiValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // check count
                if (values.Length < 2)
                    return FontWeights.Normal;

                // get value
                decimal? value = values[0] as decimal?;
                if (!value.HasValue)
                    return FontWeights.Normal;
                decimal value1 = (decimal)value;

                // compare
                foreach (object o in values)
                {
                    decimal? d = o as decimal?;
                    if (d.GetValueOrDefault(0) > value1)
                        return FontWeights.Normal;
                }

                return FontWeights.Bold;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return DependencyProperty.UnsetValue;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
