// Stands in for the PDF format provider of Telerik RadPdfProcessing (import, export and their
// settings); PDFsharp reads and writes the PDF files.
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Telerik.Documents.Primitives;
using Telerik.Windows.Documents.Fixed.Exceptions;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Editing;
using Telerik.Windows.Documents.Fixed.Model.Fonts;
using Telerik.Windows.Documents.Media;

namespace Telerik.Windows.Documents.Fixed.Model.Editing
{
    internal static class FixedExportOptions
    {
        [ThreadStatic]
        private static XPdfFontOptions _fontOptions;

        internal static XPdfFontOptions FontOptions
        {
            get => _fontOptions ?? new XPdfFontOptions(PdfFontEncoding.Unicode);
            set => _fontOptions = value;
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.Exceptions
{
    public class NotSupportedEncryptionException : NotSupportedException
    {
        public NotSupportedEncryptionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    public enum FontEmbeddingType
    {
        Subset,
        Full
    }

    public enum PdfComplianceLevel
    {
        None,
        PdfA2A
    }

    public class PdfExportSettings
    {
        public FontEmbeddingType FontEmbeddingType { get; set; }
        /// <summary>
        /// Not read by the export here, so images go out as stored, whereas Telerik uses this
        /// setting to choose how images are encoded.
        /// </summary>
        public ImageQuality ImageQuality { get; set; } = ImageQuality.High;
        /// <summary>
        /// Not read by the export here, so PdfA2A gives an ordinary PDF, whereas Telerik writes a
        /// PDF/A-2a file.
        /// </summary>
        public PdfComplianceLevel ComplianceLevel { get; set; }
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf
{
    public class PdfFormatProvider
    {
        /// <summary>DIP (1/96 inch) to PDF points (1/72 inch).</summary>
        internal const double PointsPerDip = 72d / 96d;

        public PdfExportSettings ExportSettings { get; set; } = new();

        public RadFixedDocument Import(byte[] data, TimeSpan? timeout = null) => Import(new MemoryStream(data), timeout);

        /// <summary>
        /// The timeout is ignored here, unlike Telerik, which stops an import that runs longer.
        /// Imported pages are kept whole as PDFsharp pages, and new drawing goes on top of them,
        /// while Telerik reads their content into the page model.
        /// </summary>
        public RadFixedDocument Import(Stream input, TimeSpan? timeout = null)
        {
            PdfDocument source;
            try
            {
                source = PdfReader.Open(input, PdfDocumentOpenMode.Import);
            }
            catch (PdfReaderException ex) when (ex.Message.Contains("password", StringComparison.OrdinalIgnoreCase)
                                               || ex.Message.Contains("encrypt", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedEncryptionException(ex.Message, ex);
            }
            var document = new RadFixedDocument();
            foreach (var page in source.Pages)
            {
                document.Pages.Add(new RadFixedPage
                {
                    Source = page,
                    Size = new Size(page.Width.Point / PointsPerDip, page.Height.Point / PointsPerDip)
                });
            }
            return document;
        }

        /// <summary>
        /// The timeout is ignored here, unlike Telerik, which stops an export that runs longer.
        /// </summary>
        public void Export(RadFixedDocument document, Stream output, TimeSpan? timeout = null)
        {
            using var pdf = ToPdfDocument(document.Pages, ExportSettings);
            pdf.Save(output, false);
        }

        /// <summary>Writes the pages into a new PDFsharp document: imported pages first, then their drawing steps and links.</summary>
        internal static PdfDocument ToPdfDocument(IEnumerable<RadFixedPage> pages, PdfExportSettings settings)
        {
            FontsRepository.EnsureResolver();
            FixedExportOptions.FontOptions = new XPdfFontOptions(PdfFontEncoding.Unicode,
                settings.FontEmbeddingType == FontEmbeddingType.Full ? PdfFontEmbedding.EmbedCompleteFontFile : PdfFontEmbedding.TryComputeSubset);
            var pdf = new PdfDocument();
            foreach (var page in pages)
            {
                var pdfPage = page.Source != null ? pdf.AddPage(page.Source) : pdf.AddPage();
                pdfPage.Width = XUnit.FromPoint(page.Size.Width * PointsPerDip);
                pdfPage.Height = XUnit.FromPoint(page.Size.Height * PointsPerDip);
                using (var gfx = XGraphics.FromPdfPage(pdfPage, XGraphicsPdfPageOptions.Append))
                {
                    gfx.ScaleTransform(PointsPerDip);
                    foreach (var draw in page.Content)
                    {
                        var state = gfx.Save();
                        draw(gfx);
                        gfx.Restore(state);
                    }
                }
                foreach (var link in page.Annotations)
                {
                    var r = link.Rect;
                    var h = pdfPage.Height.Point;
                    pdfPage.AddWebLink(new PdfRectangle(new XPoint(r.X * PointsPerDip, h - (r.Y + r.Height) * PointsPerDip),
                        new XPoint((r.X + r.Width) * PointsPerDip, h - r.Y * PointsPerDip)), link.Action.Uri.ToString());
                }
            }
            return pdf;
        }
    }
}
