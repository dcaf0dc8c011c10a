/*
 * Renders a System.Drawing.Color as a small square icon. The color fills a GDI+ bitmap, whose
 * locked pixel memory is read into a WPF BitmapSource, wrapped in a DrawingImage and returned
 * inside a new Image control. Values that are not a System.Drawing.Color pass through, and
 * ConvertBack is identity.
 */
using System;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Cyritia.Main.CustomControls.Converters
{
    public class ColorToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is System.Drawing.Color)
            {
                System.Drawing.Color clr = (System.Drawing.Color)value;

                // sizes
                int width = 16;
                int height = 16;
                // Only a boxed int resizes the square. A markup string such as "32" is not an int,
                // so the size stays at the 16 by 16 default.
                if (parameter is int)
                {
                    int i = (int)parameter;
                    width = i;
                    height = i;
                }

                // create a bitmap
                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height);
                System.Drawing.Graphics gx = System.Drawing.Graphics.FromImage(bitmap); // create a graphics object from the image
                // Clear floods every pixel with the color, so no further drawing is needed. The
                // Graphics is disposed before the bitmap is locked for reading.
                gx.Clear(clr);
                gx.Dispose();

                var image = ToDrawingImage(this.ConvertToBitMapSource(bitmap));
                // The bitmap is disposed only after ConvertToBitMapSource has read its pixel
                // memory.
                bitmap.Dispose();

                return new System.Windows.Controls.Image()
                {
                    Source = image,
                };
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

        /// <summary>
        /// The rectangle uses the pixel width and height, so a 16 pixel bitmap yields a 16 by 16
        /// DrawingImage.
        /// </summary>
        private static DrawingImage ToDrawingImage(BitmapSource source)
        {
            var rect = new System.Windows.Rect(0, 0, source.PixelWidth, source.PixelHeight);
            return new DrawingImage(new ImageDrawing(source, rect));
        }

        private BitmapSource ConvertToBitMapSource(System.Drawing.Bitmap bitmap)
        {
            System.Drawing.Imaging.BitmapData bitmapData = bitmap.LockBits(
                new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly,
                bitmap.PixelFormat);

            // Reads the locked memory as Bgra32; the buffer size is stride times height, for
            // example 64 times 16 is 1024 bytes for a 16 pixel wide row of 4 bytes each.
            BitmapSource bitmapSource = BitmapSource.Create(
                bitmapData.Width,
                bitmapData.Height,
                bitmap.HorizontalResolution,
                bitmap.VerticalResolution,
                PixelFormats.Bgra32,
                null,
                bitmapData.Scan0,
                bitmapData.Stride * bitmapData.Height,
                bitmapData.Stride);

            // UnlockBits comes after BitmapSource.Create, so the memory at Scan0 stays locked
            // while it is read.
            bitmap.UnlockBits(bitmapData);

            return bitmapSource;
        }

    }
}
