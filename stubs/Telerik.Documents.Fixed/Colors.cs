// Stands in for the colour spaces of Telerik RadPdfProcessing
// (Telerik.Windows.Documents.Fixed.Model.ColorSpaces); PDFsharp's XColor draws them.
using PdfSharp.Drawing;

namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    public abstract class SimpleColor
    {
        internal abstract XColor ToXColor();
    }

    public class RgbColor : SimpleColor
    {
        public RgbColor(byte r, byte g, byte b)
            : this(255, r, g, b)
        {
        }

        public RgbColor(byte a, byte r, byte g, byte b)
        {
            A = a;
            R = r;
            G = g;
            B = b;
        }

        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        internal override XColor ToXColor() => XColor.FromArgb(A, R, G, B);
    }

    public static class RgbColors
    {
        public static RgbColor Black => new(0, 0, 0);
        public static RgbColor Transparent => new(0, 255, 255, 255);
    }
}
