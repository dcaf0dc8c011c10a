/*
 * Turns a bound value into an image source for the view. ImagePositions values become pack URI
 * strings into the library's Images folder, and null becomes a 1x1-pixel image URI. A
 * System.Drawing Bitmap is copied into a WPF DrawingImage, and SignatureData is rendered through a
 * Signature object at the requested size mode. Anything else, and any value whose conversion
 * throws, is returned unchanged, with the error logged. The conversion works in one direction
 * only.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Cyritia.Main.Common;
using Cyritia.Main.CustomControls.Utils;
using Cyritia.Main.Common.Signature;
using Cyritia.Main.Utility;
using System.Windows;

namespace Cyritia.Main.CustomControls.Converters
{
    public class ImageFromEnumConverter : IValueConverter
    {
        #region IValueConverter implementation
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is ImagePositions)
                {
                    // The four layout members and Empty map to a .png named after the member.
                    // Every other member maps to a .ico of the same name, so a new member needs a
                    // matching file in Images.
                    var enumVal = (ImagePositions)value;
                    // None and null both map to the same 1x1-pixel image.
                    if (enumVal == ImagePositions.None)
                        return "pack://application:,,,/Cyritia.Main.CustomControls;component/Images/1x1-pixel.png";

                    else if (enumVal == ImagePositions.TextBeforeImage ||
                        enumVal == ImagePositions.TextAfterImage ||
                        enumVal == ImagePositions.ImageAboveText ||
                        enumVal == ImagePositions.ImageBelowText ||
                        enumVal == ImagePositions.Empty)
                        return "pack://application:,,,/Cyritia.Main.CustomControls;component/Images/" + enumVal.ToString() + ".png";

                    else
                        return "pack://application:,,,/Cyritia.Main.CustomControls;component/Images/" + enumVal.ToString() + ".ico";
                }
                else if (value == null)
                {
                    return "pack://application:,,,/Cyritia.Main.CustomControls;component/Images/1x1-pixel.png";
                }
                else if (value is Bitmap)
                {
                    // The Bitmap is copied to a BitmapSource, then wrapped in a DrawingImage sized
                    // to its pixels.
                    return ToDrawingImage(ConvertToBitMapSource(value as Bitmap));
                }
                else if (value is SignatureData) // Signature to DrawingImage
                {
                    // Only the signature string and attachment fields go into the Signature.
                    // SignatureType, DrawBorder and Size on the SignatureData choose the render
                    // call below.
                    Signature sg = new Signature(new WPFSignatureImageCreation())
                    {
                        SignatureString = (value as SignatureData).SignatureString,
                        AttachmentData = (value as SignatureData).AttachmentData,
                        AttachmentFileName = (value as SignatureData).AttachmentFileName,
                        AttachmentText = (value as SignatureData).AttachmentText
                    };
                    if ((value as SignatureData).SignatureType == SignatureType.Default)
                        return (DrawingImage)sg.GetDefaultScaledImage((value as SignatureData).DrawBorder);
                    if ((value as SignatureData).SignatureType == SignatureType.Original)
                        return (DrawingImage)sg.GetOriginalSizeImage((value as SignatureData).DrawBorder);
                    if ((value as SignatureData).SignatureType == SignatureType.Scaled)
                        return (DrawingImage)sg.GetScaledImage((value as SignatureData).Size, (value as SignatureData).DrawBorder);
                }
                // Reached for unrecognised types, and for SignatureData whose SignatureType
                // matches none of the three cases; the input itself is returned.
                return value;
            }
            catch (Exception ex)
            {
                // Missing image files are not caught here, since only a pack URI string is
                // returned and loading happens later. Errors from bitmap copying or signature
                // rendering do end here.
                Util.LogError(ex);
                return value;
            }
        }

        private static DrawingImage ToDrawingImage(BitmapSource source)
        {
            // Uses pixel size rather than DPI-adjusted size, so a 200x100 bitmap draws as 200 by
            // 100 units whatever its resolution.
            var rect = new Rect(0, 0, source.PixelWidth, source.PixelHeight);
            return new DrawingImage(new ImageDrawing(source, rect));
        }

        //Need to convert the bitmap into BitmapSource for converter
        private BitmapSource ConvertToBitMapSource(Bitmap bitmap)
        {
            // Locks the whole bitmap read-only; the pixel buffer at Scan0 is valid only until
            // UnlockBits.
            System.Drawing.Imaging.BitmapData bitmapData = bitmap.LockBits(
                                        new Rectangle(0, 0, bitmap.Width, bitmap.Height), 
                                        System.Drawing.Imaging.ImageLockMode.ReadOnly,
                                        System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            // The pixels are locked as 32-bit ARGB whatever the bitmap's real pixel format and
            // read as Bgra32, so every bitmap gives a 4-byte-per-pixel buffer of the right size.
            BitmapSource bitmapsource = BitmapSource.Create(bitmapData.Width,
                                                        bitmapData.Height,
                                                        bitmap.HorizontalResolution,
                                                        bitmap.VerticalResolution,
                                                        System.Windows.Media.PixelFormats.Bgra32,
                                                        null,
                                                        bitmapData.Scan0,
                                                        bitmapData.Stride * bitmapData.Height,
                                                        bitmapData.Stride);
            // Unlocking comes after Create has read the locked buffer; moving it earlier would
            // release the pixels before they are read.
            bitmap.UnlockBits(bitmapData);
            return bitmapsource;
        }
        #endregion

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The view never writes an image back to the source.
            return DependencyProperty.UnsetValue;
        }
    }
}
