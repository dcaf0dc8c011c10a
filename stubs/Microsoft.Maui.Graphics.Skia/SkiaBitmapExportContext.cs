// Stands in for the bitmap export of Microsoft.Maui.Graphics.Skia (SkiaBitmapExportContext, its
// canvas, the image loading service, PlatformBitmapExportService): SkiaSharp draws into a bitmap.
using System;
using System.IO;
using SkiaSharp;

namespace Microsoft.Maui.Graphics.Skia
{
    public class SkiaBitmapExportContext : BitmapExportContext
    {
        private readonly SKBitmap _bitmap;
        private readonly SKCanvas _skCanvas;

        public SkiaBitmapExportContext(int width, int height, float displayScale)
            : base(width, height, displayScale)
        {
            _bitmap = new SKBitmap(Math.Max(width, 1), Math.Max(height, 1));
            _skCanvas = new SKCanvas(_bitmap);
            Canvas = new SkiaCanvas(_skCanvas);
        }

        public override ICanvas Canvas { get; }

        /// <summary>A copy of what is drawn so far.</summary>
        public override IImage Image => new SkiaImage(_bitmap.Copy());

        public override void WriteToStream(Stream stream) => Image.Save(stream);

        public override void Dispose()
        {
            _skCanvas.Dispose();
            _bitmap.Dispose();
            base.Dispose();
        }
    }

    public class PlatformBitmapExportService : IBitmapExportService
    {
        public BitmapExportContext CreateContext(int width, int height, float displayScale = 1) => new SkiaBitmapExportContext(width, height, displayScale);
    }

    public class SkiaImageLoadingService : IImageLoadingService
    {
        public IImage FromStream(Stream stream, ImageFormat format = ImageFormat.Png) => new SkiaImage(SKBitmap.Decode(stream));
    }

    /// <summary>The canvas members the code draws with; the others are not supported.</summary>
    public class SkiaCanvas : ICanvas
    {
        private readonly SKCanvas _canvas;
        private Color _fillColor = Colors.White;
        private Color _fontColor = Colors.Black;
        private Color _strokeColor = Colors.Black;

        public SkiaCanvas(SKCanvas canvas)
        {
            _canvas = canvas;
        }

        public float DisplayScale { get; set; } = 1;
        public bool Antialias { get; set; }
        public Color FillColor { set => _fillColor = value; }
        public Color FontColor { set => _fontColor = value; }
        public Color StrokeColor { set => _strokeColor = value; }
        public float FontSize { set; private get; } = 12;
        public IFont Font { set; private get; } = Microsoft.Maui.Graphics.Font.Default;

        public void FillRectangle(float x, float y, float width, float height)
        {
            using var paint = new SKPaint { Color = ToSK(_fillColor), IsAntialias = Antialias, Style = SKPaintStyle.Fill };
            _canvas.DrawRect(x, y, width, height, paint);
        }

        public void DrawLine(float x1, float y1, float x2, float y2)
        {
            using var paint = StrokePaint();
            _canvas.DrawLine(x1, y1, x2, y2, paint);
        }

        public void DrawRectangle(float x, float y, float width, float height)
        {
            using var paint = StrokePaint();
            _canvas.DrawRect(x, y, width, height, paint);
        }

        /// <summary>
        /// The stroke width is always 1 because the StrokeSize setter throws in this stub; the
        /// library's SkiaCanvas strokes with the width set through StrokeSize.
        /// </summary>
        private SKPaint StrokePaint() => new() { Color = ToSK(_strokeColor), IsAntialias = Antialias, Style = SKPaintStyle.Stroke, StrokeWidth = 1 };

        /// <summary>
        /// Only a SolidPaint changes the fill, and any other paint, such as a gradient, is silently
        /// ignored; the library's SkiaCanvas turns gradients into shaders over the rectangle.
        /// </summary>
        public void SetFillPaint(Paint paint, RectF rectangle)
        {
            if (paint is SolidPaint solid)
            {
                _fillColor = solid.Color;
            }
        }

        public void DrawImage(IImage image, float x, float y, float width, float height)
        {
            using var stream = new MemoryStream();
            image.Save(stream);
            stream.Position = 0;
            using var bitmap = SKBitmap.Decode(stream);
            using var paint = new SKPaint { IsAntialias = Antialias };
            _canvas.DrawBitmap(bitmap, new SKRect(x, y, x + width, y + height), paint);
        }

        public void DrawString(string value, float x, float y, HorizontalAlignment horizontalAlignment)
        {
            using var font = new SKFont(Font.ToSKTypeface(), FontSize);
            using var paint = new SKPaint { Color = ToSK(_fontColor), IsAntialias = Antialias };
            var align = horizontalAlignment switch
            {
                HorizontalAlignment.Center => SKTextAlign.Center,
                HorizontalAlignment.Right => SKTextAlign.Right,
                _ => SKTextAlign.Left
            };
            _canvas.DrawText(value, x, y - font.Metrics.Ascent, align, font, paint);
        }

        /// <summary>
        /// The value is drawn as a single line with no word wrapping, and lineSpacingAdjustment is
        /// ignored; the library's canvas lays the text out in lines that fit the given width.
        /// </summary>
        public void DrawString(string value, float x, float y, float width, float height, HorizontalAlignment horizontalAlignment,
            VerticalAlignment verticalAlignment, TextFlow textFlow = TextFlow.ClipBounds, float lineSpacingAdjustment = 0)
        {
            using var font = new SKFont(Font.ToSKTypeface(), FontSize);
            float top = verticalAlignment switch
            {
                VerticalAlignment.Center => y + (height - font.Spacing) / 2,
                VerticalAlignment.Bottom => y + height - font.Spacing,
                _ => y
            };
            float left = horizontalAlignment switch
            {
                HorizontalAlignment.Center => x + width / 2,
                HorizontalAlignment.Right => x + width,
                _ => x
            };
            _canvas.Save();
            if (textFlow == TextFlow.ClipBounds)
            {
                _canvas.ClipRect(new SKRect(x, y, x + width, y + height));
            }
            DrawString(value, left, top, horizontalAlignment);
            _canvas.Restore();
        }

        /// <summary>
        /// Every member from here on throws NotSupportedException, whereas the library's SkiaCanvas
        /// implements them all, so drawing code that, for example, sets StrokeSize or calls
        /// SaveState fails with this stub.
        /// </summary>
        public float Alpha { set => throw new NotSupportedException(); }
        public BlendMode BlendMode { set => throw new NotSupportedException(); }
        public float MiterLimit { set => throw new NotSupportedException(); }
        public float StrokeDashOffset { set => throw new NotSupportedException(); }
        public float[] StrokeDashPattern { set => throw new NotSupportedException(); }
        public LineCap StrokeLineCap { set => throw new NotSupportedException(); }
        public LineJoin StrokeLineJoin { set => throw new NotSupportedException(); }
        public float StrokeSize { set => throw new NotSupportedException(); }
        public void ClipPath(PathF path, WindingMode windingMode = WindingMode.NonZero) => throw new NotSupportedException();
        public void ClipRectangle(float x, float y, float width, float height) => throw new NotSupportedException();
        public void ConcatenateTransform(System.Numerics.Matrix3x2 transform) => throw new NotSupportedException();
        public void DrawArc(float x, float y, float width, float height, float startAngle, float endAngle, bool clockwise, bool closed) => throw new NotSupportedException();
        public void DrawEllipse(float x, float y, float width, float height) => throw new NotSupportedException();
        public void DrawPath(PathF path) => throw new NotSupportedException();
        public void DrawRoundedRectangle(float x, float y, float width, float height, float cornerRadius) => throw new NotSupportedException();
        public void DrawText(Microsoft.Maui.Graphics.Text.IAttributedText value, float x, float y, float width, float height) => throw new NotSupportedException();
        public void FillArc(float x, float y, float width, float height, float startAngle, float endAngle, bool clockwise) => throw new NotSupportedException();
        public void FillEllipse(float x, float y, float width, float height) => throw new NotSupportedException();
        public void FillPath(PathF path, WindingMode windingMode) => throw new NotSupportedException();
        public void FillRoundedRectangle(float x, float y, float width, float height, float cornerRadius) => throw new NotSupportedException();
        public SizeF GetStringSize(string value, IFont font, float fontSize) => throw new NotSupportedException();
        public SizeF GetStringSize(string value, IFont font, float fontSize, HorizontalAlignment horizontalAlignment, VerticalAlignment verticalAlignment) => throw new NotSupportedException();
        public void ResetState() => throw new NotSupportedException();
        public bool RestoreState() => throw new NotSupportedException();
        public void Rotate(float degrees) => throw new NotSupportedException();
        public void Rotate(float degrees, float x, float y) => throw new NotSupportedException();
        public void SaveState() => throw new NotSupportedException();
        public void Scale(float sx, float sy) => throw new NotSupportedException();
        public void SetShadow(SizeF offset, float blur, Color color) => throw new NotSupportedException();
        public void SubtractFromClip(float x, float y, float width, float height) => throw new NotSupportedException();
        public void Translate(float tx, float ty) => throw new NotSupportedException();

        private static SKColor ToSK(Color color) => new((byte)(color.Red * 255), (byte)(color.Green * 255), (byte)(color.Blue * 255), (byte)(color.Alpha * 255));
    }
}
