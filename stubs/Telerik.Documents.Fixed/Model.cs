// Stands in for the document model of Telerik RadPdfProcessing (RadFixedDocument, RadFixedPage,
// link annotations, URI actions, path geometry, image sources). A page keeps what is drawn on it
// as PDFsharp drawing steps and, when it was imported, the PDFsharp page it came from.
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using SkiaSharp;
using Telerik.Documents.Primitives;
using Telerik.Windows.Documents.Fixed.Model.Actions;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Media;

namespace Telerik.Windows.Documents.Fixed.Model
{
    public class RadFixedDocument
    {
        public PageCollection Pages { get; } = new();

        /// <summary>Appends the pages of the other document.</summary>
        public void Merge(RadFixedDocument source)
        {
            foreach (var page in source.Pages.ToList())
            {
                Pages.Add(page);
            }
        }
    }

    public class PageCollection : List<RadFixedPage>
    {
        public RadFixedPage AddPage()
        {
            var page = new RadFixedPage();
            Add(page);
            return page;
        }
    }

    public class RadFixedPage
    {
        /// <summary>A4 in DIP, until the caller sets a size.</summary>
        public Size Size { get; set; } = new(793.7, 1122.5);

        public AnnotationCollection Annotations { get; } = new();

        /// <summary>The imported page this page shows, if any.</summary>
        internal PdfPage Source { get; set; }

        /// <summary>Drawing steps in DIP, top-left origin, in the order they were drawn.</summary>
        internal List<Action<XGraphics>> Content { get; } = new();
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    public class AnnotationCollection : List<Link>
    {
        public Link AddLink(UriAction action)
        {
            var link = new Link { Action = action };
            Add(link);
            return link;
        }
    }

    public class Link
    {
        public Rect Rect { get; set; }
        public UriAction Action { get; set; }
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    public class UriAction
    {
        public Uri Uri { get; set; }
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    public class PathGeometry
    {
        public PathFigureCollection Figures { get; } = new();

        internal XGraphicsPath ToXGraphicsPath()
        {
            var path = new XGraphicsPath();
            foreach (var figure in Figures)
            {
                path.StartFigure();
                var current = figure.StartPoint;
                foreach (var segment in figure.Segments)
                {
                    segment.Invoke(path, current);
                    current = segment.Target;
                }
                if (figure.IsClosed)
                {
                    path.CloseFigure();
                }
            }
            return path;
        }
    }

    public class PathFigureCollection : List<PathFigure>
    {
        public PathFigure AddPathFigure()
        {
            var figure = new PathFigure();
            Add(figure);
            return figure;
        }
    }

    public class PathFigure
    {
        public Point StartPoint { get; set; }
        public bool IsClosed { get; set; }
        public PathSegmentCollection Segments { get; } = new();
    }

    public class PathSegmentCollection : List<PathSegment>
    {
        public void AddLineSegment(Point point)
        {
            Add(new PathSegment(point, (path, from) => path.AddLine(from.X, from.Y, point.X, point.Y)));
        }

        /// <summary>A clockwise elliptical arc from the current point to the given point.</summary>
        public void AddArcSegment(Point point, double radiusX, double radiusY)
        {
            Add(new PathSegment(point, (path, from) => path.AddArc(new XPoint(from.X, from.Y), new XPoint(point.X, point.Y),
                new XSize(radiusX, radiusY), 0, false, XSweepDirection.Clockwise)));
        }
    }

    public class PathSegment
    {
        private readonly Action<XGraphicsPath, Point> _add;

        internal PathSegment(Point target, Action<XGraphicsPath, Point> add)
        {
            Target = target;
            _add = add;
        }

        internal Point Target { get; }

        internal void Invoke(XGraphicsPath path, Point from) => _add(path, from);
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    /// <summary>An encoded image; formats PDFsharp cannot embed are re-encoded as PNG by SkiaSharp.</summary>
    public class ImageSource
    {
        public ImageSource(Stream stream, ImageQuality imageQuality = ImageQuality.High)
        {
            if (stream.CanSeek)
            {
                stream.Seek(0, SeekOrigin.Begin);
            }
            using var copy = new MemoryStream();
            stream.CopyTo(copy);
            var data = copy.ToArray();
            using var codec = SKCodec.Create(new MemoryStream(data)) ?? throw new NotSupportedException("Unknown image format.");
            Width = codec.Info.Width;
            Height = codec.Info.Height;
            if (codec.EncodedFormat is not (SKEncodedImageFormat.Png or SKEncodedImageFormat.Jpeg))
            {
                using var bitmap = SKBitmap.Decode(data);
                using var image = SKImage.FromBitmap(bitmap);
                data = image.Encode(SKEncodedImageFormat.Png, 100).ToArray();
            }
            Data = data;
        }

        public int Width { get; }
        public int Height { get; }
        internal byte[] Data { get; }
    }
}
