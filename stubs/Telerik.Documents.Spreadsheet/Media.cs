// Stands in for the colours of Telerik Document Processing (Telerik.Documents.Media and the
// themable colour and font of Telerik.Documents.Common.Model), as far as the Excel exporter uses them.
namespace Telerik.Documents.Media
{
    public readonly record struct Color(byte A, byte R, byte G, byte B)
    {
        public static Color FromRgb(byte r, byte g, byte b) => new(255, r, g, b);
    }

    public static class Colors
    {
        public static Color Black => new(255, 0, 0, 0);
        public static Color Transparent => new(0, 255, 255, 255);
    }
}

namespace Telerik.Documents.Common.Model
{
    public class ThemableColor
    {
        public ThemableColor(Telerik.Documents.Media.Color color)
        {
            Color = color;
        }

        public Telerik.Documents.Media.Color Color { get; }

        public static ThemableColor FromColor(Telerik.Documents.Media.Color color) => new(color);

        internal ClosedXML.Excel.XLColor ToXLColor() => ClosedXML.Excel.XLColor.FromArgb(Color.A, Color.R, Color.G, Color.B);
    }

    public class ThemableFontFamily
    {
        public ThemableFontFamily(string familyName)
        {
            FamilyName = familyName;
        }

        public string FamilyName { get; }
    }
}
