/*
 * Builds one PDF in memory from report pages, image inputs and existing PDFs, using the Telerik
 * fixed-document model. Each report page becomes a RadFixedPage: its borders, text, images,
 * barcodes and lines are painted from millimetre coordinates converted to DIPs. Image and PDF
 * inputs become pages that can carry a white header box in the top-right corner. All pages go into
 * a single RadFixedDocument held by the instance, and GetResult exports that document to PDF/A-2a
 * bytes. Fonts come from a process-wide font repository guarded by a lock and backed by a lazily
 * built index of system font files, and converted image bytes sit in a static cache shared by
 * every instance.
 */
using Microsoft.Maui.Graphics;
using NodaTime;
using Cyritia.Drawing;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Report.Items;
using Cyritia.Main.Utility;
using SkiaSharp;
using System.Collections.Concurrent;
using System.Text;
using Telerik.Documents.Core.Fonts;
using Telerik.Documents.Primitives;
using Telerik.Windows.Documents.Extensibility;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Actions;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Editing;
using Telerik.Windows.Documents.Fixed.Model.Editing.Flow;
using Telerik.Windows.Documents.Fixed.Model.Fonts;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Media;
using BarcodeStandard;
using Telerik.Windows.Documents.Fixed.Model.Resources;
using Telerik.Windows.Documents.Fixed.Exceptions;
using Telerik.Documents.ImageUtils;
using Size = Telerik.Documents.Primitives.Size;
using Rect = Telerik.Documents.Primitives.Rect;
using FontWeights = Telerik.Documents.Core.Fonts.FontWeights;
using FontStyle = Telerik.Documents.Core.Fonts.FontStyle;

namespace Cyritia.Main.Report.DocumentGenerators
{
    /// <summary>
    /// Collects pages into one in-memory document through the base class's add methods; GetResult
    /// can then be called to serialize everything added so far.
    /// </summary>
    public class TelerikPDFStreamWriter : DocumentGeneratorBase
    {
        /// <summary>
        /// Used only on the fallback paths, where a PDF that cannot be imported is rasterized to
        /// TIFF and added as image pages.
        /// </summary>
        protected readonly IImageToPDFConverterFactory _imageToPDFConverterFactory;
        /// <summary>
        /// Font size in points for page headers; SetPDFFontTelerik converts it to DIPs.
        /// </summary>
        private readonly int _defaultFontSize = 10;
        /// <summary>
        /// The single document that every add method appends to and that GetResult exports.
        /// </summary>
        private readonly RadFixedDocument _pdfDocument;
        /// <summary>
        /// When set, report text is drawn in one plain font without bold, italic or underline (see
        /// SetPDFFontTelerik).
        /// </summary>
        private readonly bool _reducePdfFileSize;

        #region Constructors
        public TelerikPDFStreamWriter(ICache cache, ITiffImageSplitterFactory tiffImageSplitterFactory, IImageToPDFConverterFactory imageToPDFConverterFactory, ICyritiaLogger cyritiaLogger, int OFF_Id, Targets target, bool reducePdfFileSize = false)
            : base(tiffImageSplitterFactory, cyritiaLogger, cache, OFF_Id, target)
        {
            _imageToPDFConverterFactory = imageToPDFConverterFactory;
            _pdfDocument = new RadFixedDocument();
            // The assignment is to a static extensibility property, so the JPEG converter applies
            // process-wide, not only to this instance.
            FixedExtensibilityManager.JpegImageConverter = new JpegImageConverter();
            _reducePdfFileSize = reducePdfFileSize;
        }
        #endregion

        #region Public

        /// <summary>
        /// Exports the accumulated document without clearing it, so a later call includes any pages
        /// added in between. Full font embedding is applied only on request; otherwise the
        /// provider's default embedding type is used. The export is given a one-minute timeout.
        /// </summary>
        public override byte[] GetResult(bool fontEmbeddingFull = false)
        {
            PdfFormatProvider formatProvider = new PdfFormatProvider();
            PdfExportSettings exportSettings = new PdfExportSettings();
            if (fontEmbeddingFull) exportSettings.FontEmbeddingType = FontEmbeddingType.Full;
            exportSettings.ImageQuality = ImageQuality.Low;
            exportSettings.ComplianceLevel = PdfComplianceLevel.PdfA2A;
            formatProvider.ExportSettings = exportSettings;
            using (var stream = new MemoryStream())
            {
                formatProvider.Export(_pdfDocument, stream, TimeSpan.FromMinutes(1));
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Imports a PDF, merges its pages into the document and stamps the header on each newly
        /// merged page. Encrypted input that the importer rejects is logged and reported through
        /// OutputInformationString, and no pages are added. Any other failure rasterizes the input
        /// to TIFF and adds those pages as images instead.
        /// </summary>
        protected override void AddPagesFromPDF(Stream data, string header)
        {
            try
            {
                // Input with a bad cross-reference start index is swapped for a repaired stream
                // before import.
                if (CrossReferencesValidator.TryHandleInvalidCrossReferenceStartIndex(data, out var inputStream))
                {
                    data = inputStream;
                }

                PdfFormatProvider formatProvider = new PdfFormatProvider
                {
                    ExportSettings = new PdfExportSettings()
                    {
                        ImageQuality = ImageQuality.Low,
                        ComplianceLevel = PdfComplianceLevel.PdfA2A
                    }
                };
                var radDocument = formatProvider.Import(data, TimeSpan.FromMinutes(2));
                // The imported document is exported once to a discarding stream with the same
                // settings. Any exception thrown there lands in the catch blocks below, so the
                // input takes the TIFF route before anything is merged.
                formatProvider.Export(radDocument, Stream.Null, TimeSpan.FromMinutes(2));
                // Pages present before the merge are counted so the loop below skips them and only
                // touches the pages just appended.
                var count = _pdfDocument.Pages.Count;
                _pdfDocument.Merge(radDocument);

                foreach (var page in _pdfDocument.Pages)
                {
                    if (count > 0)
                    {
                        count--;
                        continue;
                    }

                    // Each new page grows by 20 DIPs in width and height before the header is
                    // drawn at its top-right corner.
                    page.Size = new Size(page.Size.Width + 20, page.Size.Height + 20);
                    var editor = new FixedContentEditor(page);
                    CreatePageHeader(page, editor, header);
                }
            }
            catch (NotSupportedEncryptionException ex)
            {
                _cyritiaLogger.LogError(ex, header);
                OutputInformationString = $"Failed: {header} - {nameof(NotSupportedEncryptionException)}:{ex.Message}";
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");

                // Import may have consumed the stream, so it is rewound when possible before the
                // converter reads it from the start.
                if (data.CanSeek)
                {
                    data.Seek(0, SeekOrigin.Begin);
                }

                var imageToPDFConverter = _imageToPDFConverterFactory.Create();
                using (var tiffStream = imageToPDFConverter.ConvertPdfToTiff(data))
                {
                    CreatePagesAndAddTiffImagePages(tiffStream, null, true, header);
                }
            }
        }

        /// <summary>
        /// Wraps the bytes in a stream and delegates. The outer catch only runs if the stream
        /// overload itself throws, including from its own TIFF fallback; the raw bytes are then
        /// rasterized once more here.
        /// </summary>
        protected override void AddPagesFromPDF(byte[] data, string header)
        {
            try
            {
                using (var inputStream = new MemoryStream(data))
                {
                    AddPagesFromPDF(inputStream, header);
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");

                var imageToPDFConverter = _imageToPDFConverterFactory.Create();
                var tiffData = imageToPDFConverter.ConvertPdfToTiff(data);

                CreatePagesAndAddTiffImagePages(tiffData, null, true, header);
            }
        }

        /// <summary>
        /// Decodes the stream, re-encodes it into a memory buffer and draws it on a new page.
        /// Because the page is added as the last step, any exception is logged and no page is
        /// added.
        /// </summary>
        protected override void CreatePageAndAddImage(Stream imageStream, SizeF? pageSize, bool center, string header)
        {
            try
            {
                var page = new RadFixedPage();
                var editor = new FixedContentEditor(page);

                ImageSource source; ;

                using (var memoryStream = new MemoryStream())
                {
                    using (IImage image = imageStream.ToImage())
                    {
                        image.Save(memoryStream);
                        // The ImageSource is created while the buffer is still open, so it must
                        // read the data before the using block disposes the stream.
                        source = new ImageSource(memoryStream, ImageQuality.High);
                    }
                }

                var imageSize = new SizeF(source.Width, source.Height);
                if (pageSize.HasValue)
                {
                    // An explicit page size is given in millimetres; without one, the image's
                    // pixel dimensions are used directly as DIPs, so a 600×800 image gives a
                    // 600×800 DIP page.
                    page.Size = new Size(Unit.MmToDip(pageSize.Value.Width), Unit.MmToDip(pageSize.Value.Height));
                }
                else
                {
                    page.Size = new Size(imageSize.Width, imageSize.Height);
                }

                // The base class's GetImageBounds places the image inside the page, and the editor
                // is translated to the bounds' origin before drawing.
                var bounds = GetImageBounds(imageSize, new SizeF((float)page.Size.Width, (float)page.Size.Height));
                editor.Position.Translate(bounds.X, bounds.Y);
                editor.DrawImage(source, new Size(bounds.Width, bounds.Height));

                CreatePageHeader(page, editor, header);

                _pdfDocument.Pages.Add(page);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }

        /// <summary>
        /// Same flow as the stream overload, but the image is already decoded, so it is only saved
        /// to a buffer for the ImageSource.
        /// </summary>
        protected override void CreatePageAndAddImage(IImage img, SizeF? pageSize, bool center, string header)
        {
            try
            {
                var page = new RadFixedPage();
                var editor = new FixedContentEditor(page);

                var imageSize = new SizeF(img.Width, img.Height);
                if (pageSize.HasValue)
                {
                    page.Size = new Size(Unit.MmToDip(pageSize.Value.Width), Unit.MmToDip(pageSize.Value.Height));
                }
                else
                {
                    page.Size = new Size(imageSize.Width, imageSize.Height);
                }
                var bounds = GetImageBounds(imageSize, new SizeF((float)page.Size.Width, (float)page.Size.Height));

                using (MemoryStream stream = new MemoryStream())
                {
                    img.Save(stream);
                    ImageSource source = new ImageSource(stream, ImageQuality.High);                    

                    editor.Position.Translate(bounds.X, bounds.Y);
                    editor.DrawImage(source, new Size(bounds.Width, bounds.Height));
                }

                CreatePageHeader(page, editor, header);

                _pdfDocument.Pages.Add(page);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }
        
        #endregion

        #region Protected

        /// <summary>
        /// Draws the header text centred on a white rectangle, 10 mm in from the right edge and 5
        /// mm down from the top. The rectangle is the measured text size plus 2 mm in each
        /// direction.
        /// </summary>
        private void CreatePageHeader(RadFixedPage page, FixedContentEditor editor, string header)
        {
            if (string.IsNullOrEmpty(header))
            {
                return;
            }

            Font f = GetDefaultFont();
            int s = _defaultFontSize;

            SizeF si = MeasureString(header, f, GraphicsUnit.Millimeter);
            Size header_size = new Size(Unit.MmToDip(si.Width + 2), Unit.MmToDip(si.Height + 2));

            // The editor may still carry the translation used to place an image, so the position
            // is reset before moving to the header's corner.
            editor.Position.Clear();
            editor.Position.Translate(page.Size.Width - header_size.Width - Unit.MmToDip(10), Unit.MmToDip(5));
            SimpleColor fc = Cyritia.Main.Report.Items.ReportItem.GetPDFColorTelerik(Colors.White);
            editor.GraphicProperties.StrokeColor = fc;
            editor.GraphicProperties.FillColor = fc;
            editor.DrawRectangle(new Rect(0, 0, header_size.Width, header_size.Height));
            Block bl = new Block
            {
                HorizontalAlignment = Telerik.Windows.Documents.Fixed.Model.Editing.Flow.HorizontalAlignment.Center,
                VerticalAlignment = Telerik.Windows.Documents.Fixed.Model.Editing.Flow.VerticalAlignment.Center,
            };
            SimpleColor fb = Cyritia.Main.Report.Items.ReportItem.GetPDFColorTelerik(Colors.Black);
            bl.GraphicProperties.StrokeColor = fb;
            bl.GraphicProperties.FillColor = fb;
            // Headers always use the default font at 10 points without underline and ignore the
            // file-size reduction flag.
            SetPDFFontTelerik(bl.TextProperties, f.Name, s, f.IsBold(), f.IsItalics(), false, false);
            bl.InsertText(header);
            editor.DrawBlock(bl, header_size);
        }

        /// <summary>
        /// Always reports success; painting errors inside individual items are not turned into a
        /// false return.
        /// </summary>
        protected override bool AddReportPage(ReportPage p)
        {
            AddRadFixedPageToPdf(GetRadFixedPage(p));
            return true;
        }

        private void AddRadFixedPageToPdf(RadFixedPage p)
        {
            _pdfDocument.Pages.Add(p);
        }

        /// <summary>
        /// Builds a page sized from the report's paper dimensions in millimetres. Solid borders are
        /// painted first, in a separate pass, so their fills sit underneath every other item. The
        /// second pass paints non-solid borders, text, images, barcodes and lines in list order.
        /// Items of any other type are ignored.
        /// </summary>
        private RadFixedPage GetRadFixedPage(ReportPage p)
        {
            RadFixedPage page = new RadFixedPage();
            FixedContentEditor editor = new FixedContentEditor(page);
            page.Size = new Size(Unit.MmToDip(p.PaperWidth), Unit.MmToDip(p.PaperHeight));
            foreach (ReportItem ri in p.ReportItems)
            {
                if (ri is ReportItemBorder rib)
                {
                    // DontPrint items are skipped only when the target is the printer; every other
                    // target still draws them.
                    if ((!ri.DontPrint) || (_target != Targets.Printer))
                    {
                        if (rib.Solid)
                        {
                            PaintItemBorder(page, editor, _target, ri);
                        }
                    }
                }
            }
            foreach (ReportItem ri in p.ReportItems)
            {
                if ((!ri.DontPrint) || (_target != Targets.Printer))
                {
                    if (ri is ReportItemBorder)
                    {
                        if (!((ReportItemBorder)ri).Solid)
                        {
                            PaintItemBorder(page, editor, _target, ri);
                        }
                    }
                    else if (ri is ReportItemText)
                    {
                        PaintItemText(page, editor, _target, ri);
                    }
                    else if (ri is ReportImage)
                    {
                        PaintImage(page, editor, _target, ri);
                    }
                    else if (ri is ReportItemBarCode)
                    {
                        PaintBarCode(page, editor, _target, ri);
                    }
                    else if (ri is ReportItemLine)
                    {
                        PaintItemLine(page, editor, _target, ri);
                    }
                }
            }

            return page;
        }

        protected override bool AddReportPages(List<ReportPage> pages)
        {
            foreach (ReportPage p in pages)
            {
                AddRadFixedPageToPdf(GetRadFixedPage(p));
            }
            return true;
        }

        /// <summary>
        /// Order-link ids come from the text item itself and are passed on only for the Preview
        /// target.
        /// </summary>
        public void PaintItemText(RadFixedPage page, FixedContentEditor editor, Targets target, ReportItem reportItem)
        {
            ReportItemText ri = reportItem as ReportItemText;
            int orderLinkId = ri.OrderLinkId;
            // Order-link annotations are only added for the Preview target. Every other target gets
            // plain text.
            if (target != Targets.Preview)
                orderLinkId = 0;

            AddTextPDFTelerik(page, editor, ri, orderLinkId);
        }

        /// <summary>
        /// Draws a text item at its location, inside a box whose size is truncated to whole DIPs.
        /// The link rectangle uses that same box.
        /// </summary>
        protected void AddTextPDFTelerik(RadFixedPage page, FixedContentEditor editor, ReportItemText ri, int orderLinkId)
        {
            // do nothing if name property is the empty string
            if (string.IsNullOrEmpty(ri.Name)) return;
            bool hasAction = false;

            double x = Unit.MmToDip(ri.Location.X);
            double y = Unit.MmToDip(ri.Location.Y);
            Size size = new Size((int)Unit.MmToDip((double)ri.Size.Width), (int)Unit.MmToDip((double)ri.Size.Height));
            editor.Position.Clear();
            editor.Position.Translate(x, y);

            SimpleColor s = GetPDFColorTelerik(ri.ForeColor);
            // setup an order link if an id is provided
            if (orderLinkId > 0)
            {
                // hasAction is set before the link is built, so the text still turns blue and
                // underlined even if the link creation below throws and is only logged.
                hasAction = true;
                try
                {
                    UriAction action = new UriAction { Uri = new Uri("http://orderlink.example/" + orderLinkId.ToString()) };
                    Link l = page.Annotations.AddLink(action);
                    l.Rect = new Rect(x, y, size.Width, size.Height);
                }
                catch (Exception ex)
                {
                    _cyritiaLogger.LogError(ex, "");
                }
            }
            // An item can carry both an order link and its own URL, which gives two link
            // annotations over the same rectangle. A malformed URL makes the Uri constructor
            // throw, and that exception is logged.
            if (!string.IsNullOrEmpty(ri.Url))
            {
                hasAction = true;

                try
                {
                    UriAction action = new UriAction { Uri = new Uri(ri.Url) };
                    Link l = page.Annotations.AddLink(action);
                    l.Rect = new Rect(x, y, size.Width, size.Height);
                }
                catch (Exception ex)
                {
                    _cyritiaLogger.LogError(ex, "");
                }
            }
            //underline if action is present
            if (hasAction)
            {
                s = GetPDFColorTelerik(Colors.Blue);
            }

            // Near alignment draws straight from the editor. Centre and Far need a Block, which
            // aligns the text inside the given size; Far maps to right alignment.
            if (ri.TextAlignment != StringAlignment.Near)
            {
                //do the alignment manually
                Block block = new Block();
                SetPDFFontTelerik(block.TextProperties, ri.FontName, ri.FontSize, ri.FontBold, ri.FontItalic, ri.FontUnderline || hasAction, _reducePdfFileSize);
                switch (ri.TextAlignment)
                {
                    case StringAlignment.Center:
                        block.HorizontalAlignment = Telerik.Windows.Documents.Fixed.Model.Editing.Flow.HorizontalAlignment.Center;
                        break;
                    case StringAlignment.Far:
                        block.HorizontalAlignment = Telerik.Windows.Documents.Fixed.Model.Editing.Flow.HorizontalAlignment.Right;
                        break;
                    default:
                        block.HorizontalAlignment = Telerik.Windows.Documents.Fixed.Model.Editing.Flow.HorizontalAlignment.Left;
                        break;
                }

                block.GraphicProperties.StrokeColor = s;
                block.GraphicProperties.FillColor = s;

                block.InsertText(ri.Name);
                editor.DrawBlock(block, size);
            }
            else
            {
                editor.GraphicProperties.StrokeColor = s;
                editor.GraphicProperties.FillColor = s;

                SetPDFFontTelerik(editor.TextProperties, ri.FontName, ri.FontSize, ri.FontBold, ri.FontItalic, ri.FontUnderline || hasAction, _reducePdfFileSize);
                editor.DrawText(ri.Name, size);
            }
        }

        /// <summary>
        /// Fills text properties from report font settings. The size is taken in points and
        /// converted to DIPs, so 10 pt becomes about 13.33 DIPs at 96/72.
        /// </summary>
        public static void SetPDFFontTelerik(Telerik.Windows.Documents.Fixed.Model.Editing.TextProperties prop, string name, float size, bool bold, bool italic, bool underline, bool reducePDFFileSize = false)
        {
            // File-size reduction forces a single face, Trebuchet MS regular with no underline,
            // whatever the item asked for.
            if (reducePDFFileSize)
            {
                name = "Trebuchet MS";
                bold = false;
                italic = false;
                underline = false;
            }

            FontStyle style = FontStyles.Normal;
            FontWeight weigth = FontWeights.Normal;
            if (bold)
            {
                weigth = FontWeights.Bold;
            }

            if (italic)
            {
                style = FontStyles.Italic;
            }

            if (underline)
            {
                prop.UnderlinePattern = UnderlinePattern.Single;
            }
            else
            {
                prop.UnderlinePattern = UnderlinePattern.None;
            }

            // Bold Microsoft Sans Serif is drawn as bold Arial.
            if (name == "Microsoft Sans Serif" && bold)
            {
                name = "Arial";
            }

            prop.Font = GetFont(name, style, weigth);
            prop.FontSize = (float)Unit.PointToDip(size);
        }

        /// <summary>
        /// Resolves a font in three steps. It first tries the repository as it stands. If that
        /// fails and a matching system file was found, it registers that file's bytes under the
        /// family, style and weight and tries again. If it still has no font, it returns Helvetica.
        /// An empty name is treated as Arial.
        /// </summary>
        public static FontBase GetFont(string name, FontStyle fs, FontWeight fw)
        {
            bool italics = (fs == FontStyles.Italic);
            bool bold = (fw == FontWeights.Bold);

            if (string.IsNullOrEmpty(name))
            {
                name = "Arial";
            }

            var fontFamil = new FontFamily(name);

            // The file path is looked up before taking the lock, so the font index may be built
            // outside it.
            var fnt = GetFontFilePath(name, bold, italics);

            // FontsRepository is process-wide static state, so creation and registration are
            // serialized across all instances.
            lock (_lockFontsRepository)
            {
                bool ok = FontsRepository.TryCreateFont(fontFamil, fs, fw, out FontBase font);
                if (!ok && !string.IsNullOrEmpty(fnt))
                {
                    FontsRepository.RegisterFont(fontFamil, fs, fw, File.ReadAllBytes(fnt));
                    ok = FontsRepository.TryCreateFont(fontFamil, fs, fw, out font);
                }

                if (font != null && ok)
                {
                    return font;
                }
                else
                {
                    return FontsRepository.Helvetica;
                }
            }
        }

        /// <summary>
        /// Guards every access to FontsRepository made by GetFont.
        /// </summary>
        static readonly object _lockFontsRepository = new object();

        /// <summary>
        /// Index of system font files keyed by lower-case family name. It stays null until the
        /// first GetFontFilePath call builds it.
        /// </summary>
        static ConcurrentDictionary<string, MyFontFamily> _fontFamiliesCache = null;
        static readonly HashSet<string> _fonts = new HashSet<string>();

        /// <summary>
        /// Scans every file under the system font folder and groups the faces SkiaSharp can load by
        /// lower-case family name. It then infers regular, bold and italic flags from file-name
        /// suffixes relative to the family's base file name.
        /// </summary>
        static ConcurrentDictionary<string, MyFontFamily> GetFontFamilies()
        {
            ConcurrentDictionary<string, MyFontFamily> c = new ConcurrentDictionary<string, MyFontFamily>();
            var winFontDir = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
            // If the platform reports no fonts folder, the scan falls back to /usr/share/fonts/.
            if (string.IsNullOrEmpty(winFontDir))
            {
                winFontDir = "/usr/share/fonts/";
            }
            var winFontFiles = Directory.GetFiles(winFontDir, "*.*", SearchOption.AllDirectories);

            foreach (var fontFile in winFontFiles)
            {
                using (var font = SKTypeface.FromFile(fontFile))
                {
                    // Files SkiaSharp cannot load as a typeface return null and are skipped, and
                    // so are faces with a blank family name.
                    if (font == null)
                    {
                        continue;
                    }

                    string fontFamilyKey = font.FamilyName.ToLowerInvariant();
                    if (string.IsNullOrWhiteSpace(fontFamilyKey))
                    {
                        continue;
                    }
                    MyFont fontFile2 = new MyFont
                    {
                        Path = fontFile
                    };
                    if (!c.TryGetValue(fontFamilyKey, out MyFontFamily f))
                    {
                        f = new MyFontFamily
                        {
                            Name = font.FamilyName
                        };
                        c[fontFamilyKey] = f;
                    }

                    f.Files.Add(new MyFont { Name = font.FamilyName, Weight = font.FontWeight, StyleType = (FontStyleType)font.FontStyle.Slant, Path = fontFile });
                }
            }

            foreach (var mff in c.Values)
            {
                // Only families with several files are trimmed. A trailing "regular", "r" or
                // "normal" is removed so that the regular face's name matches the bare base name.
                // "regular" is tested first because it also ends in 'r'.
                if (mff.Files.Count > 1)
                {
                    foreach (var ff in mff.Files)
                    {
                        if (ff.CleanFilename.EndsWith("regular"))
                        {
                            ff.CleanFilename = ff.CleanFilename.Substring(0, ff.CleanFilename.Length - 7);
                        }
                        else if (ff.CleanFilename.EndsWith('r'))
                        {
                            ff.CleanFilename = ff.CleanFilename.Substring(0, ff.CleanFilename.Length - 1);
                        }
                        else if (ff.CleanFilename.EndsWith("normal"))
                        {
                            ff.CleanFilename = ff.CleanFilename.Substring(0, ff.CleanFilename.Length - 6);
                        }
                    }
                }
                // Sorting puts the base name first when all the other names extend it, for example
                // "arial" before "arialbd".
                mff.Files.Sort((a, b) => string.Compare(a.CleanFilename, b.CleanFilename));

                string shortestFileName = mff.Files[0].CleanFilename;
                foreach (var ff in mff.Files)
                {
                    string suffix = null;
                    if (!string.IsNullOrEmpty(shortestFileName))
                    {
                        // The suffix is what remains after removing the base name. With "arial",
                        // "arialbd", "arialbi" and "ariali", the suffixes are "", "bd", "bi" and
                        // "i". These give regular, bold, bold italic and italic, with 'z' counting
                        // as both bold and italic. A single-file family always gets an empty
                        // suffix and is marked regular only.
                        suffix = ff.CleanFilename.Replace(shortestFileName, "");
                    }
                    else
                    {
                        suffix = "";
                    }

                    if (string.IsNullOrEmpty(suffix))
                    {
                        ff.Regular = true;
                    }
                    if (suffix.Contains('b') || suffix.Contains('z'))
                    {
                        ff.Bold = true;
                    }
                    if (suffix.Contains('i') || suffix.Contains('z'))
                    {
                        ff.Italic = true;
                    }
                }
            }

            return c;
        }

        /// <summary>
        /// Returns the file for the requested bold and italic combination, falling back to the
        /// family's plain face. It returns null when the family is not indexed or neither face
        /// exists, and GetFont then relies on the repository alone.
        /// </summary>
        public static string GetFontFilePath(string fontFamily, bool bold, bool italic)
        {
            if (_fontFamiliesCache == null)
            {
                _fontFamiliesCache = GetFontFamilies();
            }

            if (!_fontFamiliesCache.ContainsKey(fontFamily.ToLower()))
                return null;
            var fontFamiliCache = _fontFamiliesCache[fontFamily.ToLower()];
            var font = fontFamiliCache.Files.FirstOrDefault(f => f.Bold == bold && f.Italic == italic);
            if (font == null)
            {
                font = fontFamiliCache.Files.FirstOrDefault(f => (f.Bold == false) && (f.Italic == false));
            }

            return font?.Path;
        }

        /// <summary>
        /// Draws a straight line from the item's location to location plus size. Negative size
        /// components therefore point the line up or left.
        /// </summary>
        public static void PaintItemLine(RadFixedPage page, FixedContentEditor editor, Targets target, ReportItem reportItem)
        {
            ReportItemLine ril = reportItem as ReportItemLine;
            editor.Position.Clear();
            editor.GraphicProperties.StrokeColor = GetPDFColorTelerik(ril.ForeColor);
            editor.GraphicProperties.StrokeThickness = Unit.MmToDip(ril.Thickness);
            // Solid and any unlisted dash style yield an empty dash list.
            editor.GraphicProperties.StrokeDashArray = GetPDFDashStyleTelerik(ril.DashStyle);
            Telerik.Documents.Primitives.Point pointStart = new Telerik.Documents.Primitives.Point(Unit.MmToDip(ril.Location.X), Unit.MmToDip(ril.Location.Y));
            Telerik.Documents.Primitives.Point pointEnd = new Telerik.Documents.Primitives.Point(Unit.MmToDip(ril.Location.X + ril.Size.Width), Unit.MmToDip(ril.Location.Y + ril.Size.Height));
            editor.DrawLine(pointStart, pointEnd);
        }

        /// <summary>
        /// The barcode image is created per call and disposed after drawing; a null image draws
        /// nothing.
        /// </summary>
        public static void PaintBarCode(RadFixedPage page, FixedContentEditor editor, Targets target, ReportItem reportItem)
        {
            ReportItemBarCode ri = reportItem as ReportItemBarCode;
            using (IImage bms = ri.CreateBarCode())
            {
                if (bms == null)
                {
                    return;
                }

                PaintPDFImageTelerik(editor, bms, ri);
            }
        }

        /// <summary>
        /// The barcode is encoded as PNG and drawn at the item's location, rotated by 90, 180 or
        /// 270 degrees about the item box. Any other rotation value draws it unrotated.
        /// </summary>
        protected static void PaintPDFImageTelerik(FixedContentEditor editor, IImage bms, ReportItemBarCode ri)
        {
            ImageSource source;
            using (var memoryStream = new MemoryStream())
            {
                bms.Save(memoryStream, ImageFormat.Png);
                source = new ImageSource(memoryStream, ImageQuality.High);
            }

            double x = Unit.MmToDip(ri.Location.X);
            double y = Unit.MmToDip(ri.Location.Y);
            double width = Unit.MmToDip(ri.Size.Width);
            double height = Unit.MmToDip(ri.Size.Height);
            // For quarter turns, width and height are swapped so that, once rotated, the image
            // fills the original box.
            if ((ri.Rotation == 90) || (ri.Rotation == 270))
            {
                height = Unit.MmToDip(ri.Size.Width);
                width = Unit.MmToDip(ri.Size.Height);
            }

            editor.Position.Clear();
            if ((ri.Rotation == 90) || (ri.Rotation == 180) || (ri.Rotation == 270))
            {
                if (ri.Rotation == 90)
                {
                    // Rotating 90 degrees about the origin turns the image's width downward and
                    // its height leftward. The origin is therefore moved to the right edge: a
                    // 30×10 mm box becomes a 10-wide, 30-high image anchored 30 mm to the right,
                    // which covers the box again after rotation.
                    editor.Position.Translate(x + height, y + 0);
                }

                if (ri.Rotation == 180)
                {
                    editor.Position.Translate(x + width, y + height);
                }
                else if (ri.Rotation == 270)
                {
                    editor.Position.Translate(x + 0, y + width);
                }

                editor.Position.RotateAt(ri.Rotation, 0, 0);
            }
            else
            {
                editor.Position.Translate(x, y);
            }

            // With a zero width or height, the image is drawn at its own natural size.
            if (width != 0 && height != 0)
            {
                Size size = new Size(width, height);
                editor.DrawImage(source, size);
            }
            else
            {
                editor.DrawImage(source);
            }
        }

        //Single cache for all instances
        static ConcurrentDictionary<string, byte[]> _imageCache = new ConcurrentDictionary<string, byte[]>();
        /// <summary>
        /// Time of the last cache insertion. Reads do not refresh it, so the whole cache is dropped
        /// once a minute passes without a new entry.
        /// </summary>
        static DateTime _imageCacheTimestamp = Time.Now;

        /// <summary>
        /// Draws a report image from the report's image data. It converts the data through
        /// EnsureSupportedImageFormat once per image key and reuses the result from the shared
        /// cache.
        /// </summary>
        public static void PaintImage(RadFixedPage page, FixedContentEditor editor, Targets target, ReportItem reportItem)
        {
            ReportImage rimage = reportItem as ReportImage;
            if (rimage == null) return;
            // The raw data is fetched on every call, even when a cached copy exists. When it is
            // null, nothing is drawn.
            byte[] data = rimage.ReportPage.Report.GetImageData(rimage.ImageKey);
            if (data == null)
                return;

            // Decide whether to invalidate cache
            if (Time.Now - _imageCacheTimestamp > TimeSpan.FromMinutes(1))
            {
                _imageCache.Clear();
            }

            // Entries are keyed only by ImageKey and shared by all instances, so any report using
            // the same key within the window gets the cached bytes.
            if (!_imageCache.TryGetValue(rimage.ImageKey, out byte[] cache))
            {
                cache = data.EnsureSupportedImageFormat();
                _imageCache[rimage.ImageKey] = cache;
                _imageCacheTimestamp = Time.Now;
            }

            using (MemoryStream ms = new MemoryStream(cache))
            {

                editor.Position.Clear();
                editor.Position.Translate(Unit.MmToDip(rimage.Location.X), Unit.MmToDip(rimage.Location.Y));
                // A zero width or height in the item draws the image at its natural size.
                if ((rimage.Size.Width != 0) && (rimage.Size.Height != 0))
                {
                    Size size = new Size(Unit.MmToDip(rimage.Size.Width), Unit.MmToDip(rimage.Size.Height));
                    editor.DrawImage(ms, size);
                }
                else
                {
                    editor.DrawImage(ms);
                }
            }
        }

        /// <summary>
        /// One system font file with its SkiaSharp weight and slant. The Regular, Bold and Italic
        /// flags are filled in later by GetFontFamilies.
        /// </summary>
        private class MyFont : IFont
        {
            private string _path;
            public string Path
            {
                get
                {
                    return _path;
                }
                set
                {
                    _path = value;
                    // Setting Path always recomputes CleanFilename. GetFontFamilies later
                    // overwrites CleanFilename after trimming suffixes, so the path should be set
                    // first.
                    CleanFilename = GetCleanFilename(value);
                }
            }

            public string CleanFilename
            {
                get;
                set;
            }

            public bool Regular
            {
                get;
                set;
            }

            public bool Bold
            {
                get;
                set;
            }

            public bool Italic
            {
                get;
                set;
            }

            public string Name
            {
                get;
                set;
            }

            public int Weight
            {
                get;
                set;
            }

            public FontStyleType StyleType
            {
                get;
                set;
            }

            /// <summary>
            /// Keeps only the letters of the lower-cased file name without its extension, so
            /// "Arial-BoldItalic.ttf" becomes "arialbolditalic".
            /// </summary>
            private static string GetCleanFilename(string path)
            {
                StringBuilder sb = new StringBuilder();
                string fileName = System.IO.Path.GetFileNameWithoutExtension(path).ToLowerInvariant();
                for (int i = 0; i < fileName.Length; i++)
                {
                    if (char.IsLetter(fileName[i]))
                    {
                        sb.Append(fileName[i]);
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// All indexed files of one family. Files starts as an empty list, so entries can be added
        /// right after construction.
        /// </summary>
        class MyFontFamily
        {
            public string Name
            {
                get; set;
            }

            public List<MyFont> Files
            {
                get; set;
            } = new List<MyFont>();
        }

        /// <summary>
        /// Draws a rectangle or rounded rectangle from the item's box. Solid borders are filled
        /// with BackColor. Non-solid borders get a transparent fill with filling turned off, so
        /// only the outline is drawn.
        /// </summary>
        public static void PaintItemBorder(RadFixedPage page, FixedContentEditor editor, Targets target, ReportItem reportItem)
        {
            ReportItemBorder border = (ReportItemBorder)reportItem;

            editor.Position.Clear();
            editor.GraphicProperties.StrokeColor = GetPDFColorTelerik(border.ForeColor);
            if (border.Solid)
            {
                editor.GraphicProperties.FillColor = GetPDFColorTelerik(border.BackColor);
            }
            else
            {
                editor.GraphicProperties.FillColor = RgbColors.Transparent;
            }
            editor.GraphicProperties.IsFilled = border.Solid;
            editor.GraphicProperties.StrokeThickness = Unit.MmToDip(border.Thickness);
            editor.GraphicProperties.StrokeDashArray = GetPDFDashStyleTelerik(border.DashStyle);

            Telerik.Documents.Primitives.Rect rect = new Telerik.Documents.Primitives.Rect(Unit.MmToDip(border.Location.X), Unit.MmToDip(border.Location.Y), Unit.MmToDip(border.Size.Width), Unit.MmToDip(border.Size.Height));

            double radiusDip = Unit.MmToDip(border.Radius);
            // The radius is clamped to half the shorter side. A 20×8 mm box with a 5 mm radius is
            // drawn with a 4 mm radius.
            radiusDip = Math.Min(radiusDip, (float)rect.Height / 2);
            radiusDip = Math.Min(radiusDip, (float)rect.Width / 2);

            editor.Position.Clear();
            if (radiusDip == 0)
            {
                editor.DrawRectangle(rect);
            }
            else
            {
                // The path is built in coordinates relative to the box, so the editor is moved to
                // the box's corner first.
                editor.Position.Translate(rect.X, rect.Y);
                PathGeometry path = new PathGeometry();
                PathFigure figure = path.Figures.AddPathFigure();
                // The outline starts just past the top-left corner and runs clockwise. It has four
                // straight edges, each followed by a quarter arc of the clamped radius, and the
                // last arc returns to the start point.
                figure.StartPoint = new Telerik.Documents.Primitives.Point(radiusDip, 0);
                figure.IsClosed = true;
                figure.Segments.AddLineSegment(new Telerik.Documents.Primitives.Point(rect.Width - radiusDip, 0));
                figure.Segments.AddArcSegment(new Telerik.Documents.Primitives.Point(rect.Width, radiusDip), radiusDip, radiusDip);
                figure.Segments.AddLineSegment(new Telerik.Documents.Primitives.Point(rect.Width, rect.Height - radiusDip));
                figure.Segments.AddArcSegment(new Telerik.Documents.Primitives.Point(rect.Width - radiusDip, rect.Height), radiusDip, radiusDip);
                figure.Segments.AddLineSegment(new Telerik.Documents.Primitives.Point(radiusDip, rect.Height));
                figure.Segments.AddArcSegment(new Telerik.Documents.Primitives.Point(0, rect.Height - radiusDip), radiusDip, radiusDip);
                figure.Segments.AddLineSegment(new Telerik.Documents.Primitives.Point(0, radiusDip));
                figure.Segments.AddArcSegment(new Telerik.Documents.Primitives.Point(radiusDip, 0), radiusDip, radiusDip);
                editor.DrawPath(path);
            }
        }

        /// <summary>
        /// Returns alternating dash and gap lengths for the stroke: Dash is 6 on and 2 off, DashDot
        /// adds a 2-long dot and a 2 gap, DashDotDot adds two of them, and Dot is the single value
        /// 2.
        /// </summary>
        protected static List<double> GetPDFDashStyleTelerik(DashStyle style)
        {
            List<double> result = new List<double>();
            switch (style)
            {
                case DashStyle.Dash: result.Add(6);
                    result.Add(2);
                    break;
                case DashStyle.DashDot:
                    result.Add(6);
                    result.Add(2);
                    result.Add(2);
                    result.Add(2);
                    break;
                case DashStyle.DashDotDot:
                    result.Add(6);
                    result.Add(2);
                    result.Add(2);
                    result.Add(2);
                    result.Add(2);
                    result.Add(2);
                    break;
                case DashStyle.Dot:
                    result.Add(2);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Only the red, green and blue channels are used. Each 0–1 component is scaled to 0–255
        /// and truncated, so 0.5 becomes 127.
        /// </summary>
        public static Telerik.Windows.Documents.Fixed.Model.ColorSpaces.SimpleColor GetPDFColorTelerik(Microsoft.Maui.Graphics.Color color)
        {
            return new RgbColor((byte)(color.Red * 255), (byte)(color.Green * 255), (byte)(color.Blue * 255));
        }
        #endregion
    }
}
