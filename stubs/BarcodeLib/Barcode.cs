// Stands in for BarcodeLib's Barcode (namespace BarcodeStandard): ZXing.Net encodes the bars,
// SkiaSharp makes the image.
using SkiaSharp;
using ZXing;
using ZXing.Common;

namespace BarcodeStandard
{
    public enum Type
    {
        Code128,
        Code39,
        Code39Extended
    }

    public class Barcode : IDisposable
    {
        public bool IncludeLabel { get; set; }

        /// <summary>The bars of the value, black on white, in an image of the given size.</summary>
        public SKImage Encode(Type type, string value, int width, int height)
        {
            var writer = new BarcodeWriterPixelData
            {
                // ZXing's Code 39 writer switches to the extended (full ASCII) form by itself.
                Format = type == Type.Code128 ? BarcodeFormat.CODE_128 : BarcodeFormat.CODE_39,
                Options = new EncodingOptions { Width = width, Height = height, Margin = 0, PureBarcode = !IncludeLabel }
            };
            var pixels = writer.Write(value);
            using var bitmap = new SKBitmap(new SKImageInfo(pixels.Width, pixels.Height, SKColorType.Bgra8888, SKAlphaType.Premul));
            System.Runtime.InteropServices.Marshal.Copy(pixels.Pixels, 0, bitmap.GetPixels(), pixels.Pixels.Length);
            return SKImage.FromBitmap(bitmap);
        }

        public void Dispose()
        {
        }
    }
}
