/*
 * Delegates both directions to the converter set in OriginalConverter, passing every argument
 * through unchanged. With none set, values pass straight through both ways.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Cyritia.Main.CustomControls.Converters
{
    /// <summary>
    /// Used in DataExport-view, to get data to correct format.
    /// </summary>
    public partial class GridDataToDataConverter : IValueConverter
    {
        /// <summary>
        /// Read on each call, so setting or replacing it affects only conversions made after the
        /// change.
        /// </summary>
        public IValueConverter OriginalConverter { get; set; }

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (OriginalConverter != null)
                return OriginalConverter.Convert(value, targetType, parameter, culture);
            else
                return value;
        }

        /// <summary>
        /// Reverse conversion also forwards, so the wrapped converter's own rules for writing back
        /// apply.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (OriginalConverter != null)
                return OriginalConverter.ConvertBack(value, targetType, parameter, culture);
            else
                return value;
        }

        #endregion
    }
}
