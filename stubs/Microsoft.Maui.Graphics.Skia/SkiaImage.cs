// Stands in for SkiaImage of Microsoft.Maui.Graphics.Skia (a MAUI Graphics IImage over a SkiaSharp
// bitmap); the work is done by SkiaSharp.
using System;
using System.IO;
using System.Threading.Tasks;
using SkiaSharp;

namespace Microsoft.Maui.Graphics.Skia
{
    public class SkiaImage : IImage
    {
        private SKBitmap _bitmap;

        public SkiaImage(SKBitmap bitmap)
        {
            _bitmap = bitmap;
        }

        public float Width => _bitmap.Width;

        public float Height => _bitmap.Height;

        public IImage Downsize(float maxWidthOrHeight, bool disposeOriginal = false)
            => Downsize(maxWidthOrHeight, maxWidthOrHeight, disposeOriginal);

        public IImage Downsize(float maxWidth, float maxHeight, bool disposeOriginal = false)
        {
            var scale = Math.Min(1f, Math.Min(maxWidth / Width, maxHeight / Height));
            return Resize(Width * scale, Height * scale, ResizeMode.Stretch, disposeOriginal);
        }

        /// <summary>
        /// resizeMode is ignored, so the bitmap is always stretched to exactly width by height; the
        /// library's SkiaImage keeps the aspect ratio for Fit and Bleed.
        /// </summary>
        public IImage Resize(float width, float height, ResizeMode resizeMode = ResizeMode.Fit, bool disposeOriginal = false)
        {
            var resized = _bitmap.Resize(new SKImageInfo((int)width, (int)height), new SKSamplingOptions(SKFilterMode.Linear));
            if (disposeOriginal)
            {
                _bitmap.Dispose();
            }
            return new SkiaImage(resized);
        }

        public void Save(Stream stream, ImageFormat format = ImageFormat.Png, float quality = 1)
        {
            using var image = SKImage.FromBitmap(_bitmap);
            using var data = image.Encode(format switch
            {
                ImageFormat.Jpeg => SKEncodedImageFormat.Jpeg,
                ImageFormat.Bmp => SKEncodedImageFormat.Bmp,
                ImageFormat.Gif => SKEncodedImageFormat.Gif,
                _ => SKEncodedImageFormat.Png
            }, (int)(quality * 100));
            data.SaveTo(stream);
        }

        public Task SaveAsync(Stream stream, ImageFormat format = ImageFormat.Png, float quality = 1)
        {
            Save(stream, format, quality);
            return Task.CompletedTask;
        }

        public IImage ToPlatformImage() => this;

        public void Draw(ICanvas canvas, RectF dirtyRect) => canvas.DrawImage(this, dirtyRect.X, dirtyRect.Y, dirtyRect.Width, dirtyRect.Height);

        public void Dispose() => _bitmap.Dispose();
    }
}
