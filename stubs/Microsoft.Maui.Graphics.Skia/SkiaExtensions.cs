// Stands in for the Font-to-typeface extension of Microsoft.Maui.Graphics.Skia; SkiaSharp finds
// the typeface.
using SkiaSharp;

namespace Microsoft.Maui.Graphics.Skia
{
    public static class SkiaExtensions
    {
        public static SKTypeface ToSKTypeface(this IFont font)
        {
            var slant = font.StyleType switch
            {
                FontStyleType.Italic => SKFontStyleSlant.Italic,
                FontStyleType.Oblique => SKFontStyleSlant.Oblique,
                _ => SKFontStyleSlant.Upright
            };
            return SKTypeface.FromFamilyName(font.Name, font.Weight, (int)SKFontStyleWidth.Normal, slant) ?? SKTypeface.Default;
        }
    }
}
