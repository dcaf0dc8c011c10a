// Stands in for the font repository of Telerik RadPdfProcessing
// (Telerik.Windows.Documents.Fixed.Model.Fonts): registered font files are handed to PDFsharp
// through its font resolver; fonts nobody registered fall back to a sans-serif face of the system.
using PdfSharp.Fonts;
using Telerik.Documents.Core.Fonts;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts
{
    public class FontBase
    {
        internal FontBase(string name, bool bold, bool italic)
        {
            Name = name;
            Bold = bold;
            Italic = italic;
        }

        public string Name { get; }
        internal bool Bold { get; }
        internal bool Italic { get; }
    }

    public static class FontsRepository
    {
        private static readonly Dictionary<string, byte[]> _registered = new(StringComparer.OrdinalIgnoreCase);

        static FontsRepository()
        {
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new Resolver();
            }
        }

        /// <summary>
        /// Unlike Telerik, where Helvetica is one of the standard PDF fonts, here it goes through
        /// the resolver like any other name. Unless a Helvetica file is registered, PDFsharp embeds
        /// the system fallback file.
        /// </summary>
        public static FontBase Helvetica { get; } = new("Helvetica", false, false);

        public static void RegisterFont(FontFamily fontFamily, FontStyle fontStyle, FontWeight fontWeight, byte[] data)
        {
            lock (_registered)
            {
                _registered[Key(fontFamily.Source, fontWeight.Weight >= 600, fontStyle.IsItalic)] = data;
            }
        }

        public static bool TryCreateFont(FontFamily fontFamily, FontStyle fontStyle, FontWeight fontWeight, out FontBase font)
        {
            bool bold = fontWeight.Weight >= 600;
            lock (_registered)
            {
                font = _registered.ContainsKey(Key(fontFamily.Source, bold, fontStyle.IsItalic))
                    ? new FontBase(fontFamily.Source, bold, fontStyle.IsItalic)
                    : null;
            }
            return font != null;
        }

        /// <summary>Makes sure PDFsharp knows where to take font files from.</summary>
        internal static void EnsureResolver()
        {
        }

        private static string Key(string family, bool bold, bool italic) => $"{family}|{bold}|{italic}";

        private class Resolver : IFontResolver
        {
            private const string FallbackFace = "|fallback|";
            private static byte[] _fallback;

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                lock (_registered)
                {
                    if (_registered.ContainsKey(Key(familyName, isBold, isItalic)))
                    {
                        return new FontResolverInfo(Key(familyName, isBold, isItalic));
                    }
                    if (_registered.ContainsKey(Key(familyName, false, false)))
                    {
                        return new FontResolverInfo(Key(familyName, false, false), isBold, isItalic);
                    }
                }
                return new FontResolverInfo(FallbackFace, isBold, isItalic);
            }

            public byte[] GetFont(string faceName)
            {
                lock (_registered)
                {
                    if (_registered.TryGetValue(faceName, out var data))
                    {
                        return data;
                    }
                }
                return _fallback ??= File.ReadAllBytes(FindFallbackFile());
            }

            /// <summary>A regular sans-serif TrueType file of the system font folders.</summary>
            private static string FindFallbackFile()
            {
                var folders = new[] { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts", "/usr/local/share/fonts" };
                var files = folders.Where(d => !string.IsNullOrEmpty(d) && Directory.Exists(d))
                    .SelectMany(d => Directory.GetFiles(d, "*.ttf", SearchOption.AllDirectories))
                    .ToList();
                return files.FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals("arial", StringComparison.OrdinalIgnoreCase))
                    ?? files.FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).EndsWith("Sans", StringComparison.OrdinalIgnoreCase))
                    ?? files.FirstOrDefault()
                    ?? throw new FileNotFoundException("No TrueType font file found in the system font folders.");
            }
        }
    }
}
