using Cyritia.Main.Common;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;


namespace Cyritia.Main.CustomControls.Converters
{
    /// <summary>
    /// Used to convert Command Button Blank Image to invisible
    /// </summary>
    public class BlankImageToHiddenVisibilityConverter : IValueConverter
    {
        // do the conversion of the data "from" the source
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the Blank position collapses. Null, other positions or other types stay
            // visible. Collapsed, not Hidden, so the image takes no layout space.
            if (value is ImagePositions)
            {
                var imagePosition = (ImagePositions) value;
                if (imagePosition == ImagePositions.Blank)
                {
                    return Visibility.Collapsed;
                }
            }
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
