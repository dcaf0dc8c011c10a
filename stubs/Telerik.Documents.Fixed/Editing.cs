// Stands in for the content editor of Telerik RadPdfProcessing (FixedContentEditor, Block, text
// and graphic properties, alignments): every draw call becomes a PDFsharp drawing step of the page,
// taken with the editor's current position and properties.
using PdfSharp.Drawing;
using Telerik.Documents.Primitives;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Editing.Flow;
using Telerik.Windows.Documents.Fixed.Model.Fonts;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Model.Resources;
using Telerik.Windows.Documents.Media;

namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right
    }

    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Editing
{
    public enum UnderlinePattern
    {
        None,
        Single
    }

    public class TextProperties
    {
        public FontBase Font { get; set; } = FontsRepository.Helvetica;
        public double FontSize { get; set; } = 12;
        public UnderlinePattern UnderlinePattern { get; set; }

        internal TextProperties Copy() => (TextProperties)MemberwiseClone();

        internal XFont ToXFont()
        {
            FontsRepository.EnsureResolver();
            var style = (Font.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular)
                | (Font.Italic ? XFontStyleEx.Italic : XFontStyleEx.Regular)
                | (UnderlinePattern == UnderlinePattern.Single ? XFontStyleEx.Underline : XFontStyleEx.Regular);
            return new XFont(Font.Name, FontSize, style, FixedExportOptions.FontOptions);
        }
    }

    public class GraphicProperties
    {
        public SimpleColor StrokeColor { get; set; } = RgbColors.Black;
        public SimpleColor FillColor { get; set; } = RgbColors.Black;
        public double StrokeThickness { get; set; } = 1;
        public IEnumerable<double> StrokeDashArray { get; set; }
        public bool IsFilled { get; set; } = true;
        public bool IsStroked { get; set; } = true;

        internal GraphicProperties Copy() => (GraphicProperties)MemberwiseClone();

        internal XPen ToPen()
        {
            var pen = new XPen(StrokeColor.ToXColor(), StrokeThickness);
            var dashes = StrokeDashArray?.ToArray();
            if (dashes is { Length: > 0 })
            {
                pen.DashPattern = dashes.Length == 1 ? new[] { dashes[0], dashes[0] } : dashes;
            }
            return pen;
        }

        internal XBrush ToBrush() => new XSolidBrush(FillColor.ToXColor());
    }

    /// <summary>The editor's transformation: translations and rotations about a point, in DIP.</summary>
    public class MatrixPosition
    {
        internal XMatrix Matrix = XMatrix.Identity;

        public void Translate(double offsetX, double offsetY) => Matrix.TranslatePrepend(offsetX, offsetY);

        public void RotateAt(double angle, double centerX, double centerY) => Matrix.RotateAtPrepend(angle, new XPoint(centerX, centerY));

        public void Clear() => Matrix = XMatrix.Identity;
    }

    /// <summary>Text laid out in a box with an alignment.</summary>
    public class Block
    {
        private readonly System.Text.StringBuilder _text = new();

        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public GraphicProperties GraphicProperties { get; } = new();
        public TextProperties TextProperties { get; } = new();

        public void InsertText(string text) => _text.Append(text);

        internal string Text => _text.ToString();
    }

    public class FixedContentEditor
    {
        private readonly RadFixedPage _page;

        public FixedContentEditor(RadFixedPage page)
        {
            _page = page;
        }

        public MatrixPosition Position { get; } = new();
        public GraphicProperties GraphicProperties { get; } = new();
        public TextProperties TextProperties { get; } = new();

        private void Add(Action<XGraphics> draw)
        {
            var matrix = Position.Matrix;
            _page.Content.Add(gfx =>
            {
                gfx.MultiplyTransform(matrix);
                draw(gfx);
            });
        }

        public void DrawImage(ImageSource source) => DrawImage(source, new Size(source.Width, source.Height));

        public void DrawImage(ImageSource source, Size size)
        {
            var data = source.Data;
            Add(gfx =>
            {
                using var image = XImage.FromStream(new MemoryStream(data));
                gfx.DrawImage(image, 0, 0, size.Width, size.Height);
            });
        }

        public void DrawImage(Stream stream) => DrawImage(new ImageSource(stream));

        public void DrawImage(Stream stream, Size size) => DrawImage(new ImageSource(stream), size);

        public void DrawLine(Point start, Point end)
        {
            var props = GraphicProperties.Copy();
            Add(gfx => gfx.DrawLine(props.ToPen(), start.X, start.Y, end.X, end.Y));
        }

        public void DrawRectangle(Rect rect)
        {
            var props = GraphicProperties.Copy();
            Add(gfx => gfx.DrawRectangle(props.IsStroked ? props.ToPen() : null, props.IsFilled ? props.ToBrush() : null,
                rect.X, rect.Y, rect.Width, rect.Height));
        }

        public void DrawPath(PathGeometry geometry)
        {
            var props = GraphicProperties.Copy();
            Add(gfx => gfx.DrawPath(props.IsStroked ? props.ToPen() : null, props.IsFilled ? props.ToBrush() : null,
                geometry.ToXGraphicsPath()));
        }

        /// <summary>Left-aligned text from the current position, one line per line break.</summary>
        public void DrawText(string text, Size size)
        {
            var block = new Block();
            block.InsertText(text);
            Draw(block, TextProperties.Copy(), GraphicProperties.Copy(), size);
        }

        public void DrawBlock(Block block, Size size) => Draw(block, block.TextProperties.Copy(), block.GraphicProperties.Copy(), size);

        /// <summary>
        /// Text is broken into lines only at line breaks, so a line wider than the box runs past
        /// its edge. Telerik's Block instead wraps the words to fit the width.
        /// </summary>
        private void Draw(Block block, TextProperties text, GraphicProperties graphic, Size size)
        {
            var lines = block.Text.Replace("\r\n", "\n").Split('\n');
            Add(gfx =>
            {
                var font = text.ToXFont();
                var brush = graphic.ToBrush();
                double lineHeight = font.GetHeight();
                double top = block.VerticalAlignment switch
                {
                    VerticalAlignment.Center => (size.Height - lineHeight * lines.Length) / 2,
                    VerticalAlignment.Bottom => size.Height - lineHeight * lines.Length,
                    _ => 0
                };
                var format = block.HorizontalAlignment switch
                {
                    HorizontalAlignment.Center => XStringFormats.TopCenter,
                    HorizontalAlignment.Right => XStringFormats.TopRight,
                    _ => XStringFormats.TopLeft
                };
                for (int i = 0; i < lines.Length; i++)
                {
                    gfx.DrawString(lines[i], font, brush, new XRect(0, top + i * lineHeight, size.Width, lineHeight), format);
                }
            });
        }
    }
}
