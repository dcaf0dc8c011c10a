/*
 * Adapts a Magick.NET image to the MAUI IImage interface. It decodes from bytes or a stream,
 * reports pixel dimensions, shrinks the image in place and encodes it to a stream in a chosen
 * format. GraphicsExtensions uses SourceImage for density reads and uses Downsize and Save in
 * ShrinkImage.
 */
using ImageMagick;
using Microsoft.Maui.Graphics;
using System;
using System.IO;
using System.Threading.Tasks;

namespace Cyritia.Main.Utility;

public class MagickMauiImage : IImage, IDrawable, IDisposable
{
    private readonly MagickImage? _magickImage;
    private readonly MagickFormat _format;

    public MagickImage SourceImage => _magickImage;

    public float Width => _magickImage?.Width ?? 0;
    public float Height => _magickImage?.Height ?? 0;

    public MagickMauiImage(byte[] bytes, ImageFormat? format = null)
    {
        // With no format, Unknown lets ImageMagick detect the format from the bytes.
        _format = format.HasValue ? ToMagickFormat(format) : MagickFormat.Unknown;
        _magickImage = new MagickImage();
        _magickImage.Read(bytes, _format);
    }

    public MagickMauiImage(Stream stream, ImageFormat? format = null)
    {
        _format = ToMagickFormat(format);
        // The stream is rewound before reading, so it must be seekable, and any bytes the caller
        // already consumed are read again.
        stream.Position = 0;
        _magickImage = new MagickImage();
        _magickImage.Read(stream, _format);
    }

    public void Dispose()
    {
        _magickImage?.Dispose();
    }

    public IImage Downsize(float maxWidthOrHeight, bool disposeOriginal = false)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Fits the image within maxWidth by maxHeight while keeping its aspect ratio. Greater means it
    /// is only resized when larger, so it never grows. The sizes are truncated to uint, e.g. 299.9
    /// becomes 299. The same instance is modified and returned.
    /// </summary>
    public IImage Downsize(float maxWidth, float maxHeight, bool disposeOriginal = false)
    {
        _magickImage.Resize(new MagickGeometry((uint)maxWidth, (uint)maxHeight) { Greater = true });
        return this;
    }

    public void Draw(ICanvas canvas, RectF dirtyRect)
    {
        throw new NotImplementedException();
    }

    public IImage Resize(float width, float height, ResizeMode resizeMode = ResizeMode.Fit, bool disposeOriginal = false)
    {
        throw new NotImplementedException();
    }

    public void Save(Stream stream, ImageFormat format = ImageFormat.Png, float quality = 1)
    {
        // Maps 0..1 quality to Magick's 0..100 scale, e.g. 0.2 becomes 20.
        _magickImage.Quality = (uint)(quality * 100);
        _magickImage.Write(stream, ToMagickFormat(format));
    }

    public Task SaveAsync(Stream stream, ImageFormat format = ImageFormat.Png, float quality = 1)
    {
        throw new NotImplementedException();
    }

    public IImage ToPlatformImage()
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// ImageFormat values without a case here, and null, map to Unknown.
    /// </summary>
    private static MagickFormat ToMagickFormat(ImageFormat? format)
    {
        return format switch
        {
            ImageFormat.Png => MagickFormat.Png,
            ImageFormat.Jpeg => MagickFormat.Jpg,
            ImageFormat.Bmp => MagickFormat.Bmp,
            ImageFormat.Tiff => MagickFormat.Tiff,
            ImageFormat.Gif => MagickFormat.Gif,
            _ => MagickFormat.Unknown
        };
    }
}
