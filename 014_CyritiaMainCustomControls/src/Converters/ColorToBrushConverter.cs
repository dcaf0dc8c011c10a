/*
 * Converts a color value into a brush for binding. A value that is already a Brush passes through
 * unchanged, and each of three color forms (System.Drawing.Color, WPF Color, int) goes to its own
 * ClientUtil.GetBrush overload.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Globalization;
using Cyritia.Main.CustomControls.Utils;

namespace Cyritia.Main.CustomControls.Converters
{
    /// <summary>
    /// Takes a Color (System...), and creates a new Brush with the Color.
    /// </summary>
    public class ColorToBrushConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The Brush check comes first, so a source that already holds a brush never reaches
            // ClientUtil.
            Brush brush = value as Brush;
            if (brush != null)
            {
                return brush;
            }
            else
            {
                if (value is System.Drawing.Color)
                {
                    System.Drawing.Color color = (System.Drawing.Color)value;
                    return ClientUtil.GetBrush(color);
                }
                else if (value is System.Windows.Media.Color)
                {
                    System.Windows.Media.Color color = (System.Windows.Media.Color)value;
                    return ClientUtil.GetBrush(color);
                }
                else if (value is int)
                {
                    int color = (int)value;
                    return ClientUtil.GetBrush(color);
                }
                else
                {
                    // Any other type, null included, is returned as it came, which leaves WPF to
                    // use or reject it.
                    return value;
                }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is handed back untouched, so a TwoWay binding writes back whatever it
            // receives.
            return value;
        }

        #endregion
    }
}
