// Stands in for the Skia image format provider of Telerik RadPdfProcessing (a page rendered to an
// image): the page is written as a one-page PDF by PDFsharp, rendered by PDFium through
// Docnet.Core and encoded as PNG by SkiaSharp.
using Docnet.Core;
using Docnet.Core.Models;
using SkiaSharp;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Documents.Fixed.FormatProviders.Image.Skia
{
    public class SkiaImageExportSettings
    {
        public int Quality { get; set; } = 75;
        public double ScaleFactor { get; set; } = 1;
    }

    public class SkiaImageFormatProvider
    {
        private static readonly object _pdfiumLock = new();

        public SkiaImageExportSettings ExportSettings { get; } = new();

        /// <summary>The page as a PNG, at 96 DPI times the scale factor, on white.</summary>
        public byte[] Export(RadFixedPage page, TimeSpan? timeout = null)
        {
            byte[] pdf;
            using (var document = PdfFormatProvider.ToPdfDocument(new[] { page }, new()))
            using (var stream = new MemoryStream())
            {
                document.Save(stream, false);
                pdf = stream.ToArray();
            }

            // PDFium renders in pixels at 72 DPI times the scaling; a DIP is 1/96 inch.
            double scaling = ExportSettings.ScaleFactor * 96d / 72d;
            int width, height;
            byte[] bgra;
            lock (_pdfiumLock)
            {
                using var reader = DocLib.Instance.GetDocReader(pdf, new PageDimensions(scaling));
                using var pageReader = reader.GetPageReader(0);
                width = pageReader.GetPageWidth();
                height = pageReader.GetPageHeight();
                bgra = pageReader.GetImage();
            }

            using var bitmap = new SKBitmap(new SKImageInfo(width, height, SKColorType.Bgra8888, SKAlphaType.Unpremul));
            System.Runtime.InteropServices.Marshal.Copy(bgra, 0, bitmap.GetPixels(), bgra.Length);
            using var surface = SKSurface.Create(new SKImageInfo(width, height));
            surface.Canvas.Clear(SKColors.White);
            surface.Canvas.DrawBitmap(bitmap, 0, 0);
            using var image = surface.Snapshot();
            return image.Encode(SKEncodedImageFormat.Png, ExportSettings.Quality).ToArray();
        }
    }
}
