// Stands in for the geometry and font primitives of Telerik Document Processing
// (Telerik.Documents.Primitives, Telerik.Documents.Core.Fonts) as the report writer uses them.
// Lengths are device-independent pixels (1/96 inch).
namespace Telerik.Documents.Primitives
{
    public struct Size
    {
        public Size(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; set; }
        public double Height { get; set; }
    }

    public struct Point
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public struct Rect
    {
        public Rect(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }
}

namespace Telerik.Documents.Core.Fonts
{
    public class FontFamily
    {
        public FontFamily(string source)
        {
            Source = source;
        }

        public string Source { get; }
    }

    public readonly record struct FontStyle(bool IsItalic);

    public static class FontStyles
    {
        public static FontStyle Normal => new(false);
        public static FontStyle Italic => new(true);
    }

    public readonly record struct FontWeight(int Weight);

    public static class FontWeights
    {
        public static FontWeight Normal => new(400);
        public static FontWeight Bold => new(700);
    }
}

namespace Telerik.Windows.Documents.Media
{
    /// <summary>Unit conversions; a DIP is 1/96 inch, a point 1/72 inch.</summary>
    public static class Unit
    {
        public static double MmToDip(double value) => value * 96d / 25.4d;

        public static double DipToMm(double value) => value * 25.4d / 96d;

        public static double PointToDip(double value) => value * 96d / 72d;
    }

    public enum ImageQuality
    {
        Low,
        Medium,
        High
    }
}
