/*
 * Abstract base for generators that gather report pages and attached files into one output
 * document and then write it out as bytes or a file. Callers add content with AddReport and
 * AddDocument. AddDocument routes each file by its extension to PDF page import, TIFF frame
 * splitting or single-image pages, and every route ends in an abstract method that the subclass
 * implements. GetResult produces the final bytes. SaveResult writes them to disk and turns on full
 * font embedding when any referenced report's data mentions "courier new". Static helpers fit
 * images onto a page and measure text.
 */
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Skia;
using Cyritia.Drawing;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Report.Items;
using Cyritia.Main.Report.Print;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Cyritia.Main.Report.DocumentGenerators
{
    public abstract class DocumentGeneratorBase
    {
        public enum Contents
        {
            All,
            Report,
            Attachments
        }

        /// <summary>
        /// Output destination given to the constructor and kept in _target for subclasses; nothing
        /// in this class branches on it.
        /// </summary>
        public enum Targets
        {
            Preview,
            Printer,
            PDF
        }

        protected readonly ITiffImageSplitterFactory _tiffImageSplitterFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly ICache _cache;
        /// <summary>
        /// Office id used by GetDefaultFont to look up the office's page-header font attribute.
        /// </summary>
        protected int _OFF_Id;
        protected Targets _target;

        public abstract byte[] GetResult(bool fontEmbeddingFull = false);
        protected abstract bool AddReportPage(ReportPage p);
        protected abstract void AddPagesFromPDF(Stream data, string header);
        protected abstract void AddPagesFromPDF(byte[] data, string header);
        protected abstract void CreatePageAndAddImage(IImage img, SizeF? pageSize, bool center, string header);
        protected abstract bool AddReportPages(List<ReportPage> pages);
        protected abstract void CreatePageAndAddImage(Stream img, SizeF? pageSize, bool center, string header);
        /// <summary>
        /// Starts empty, and the stream TIFF import overwrites it with "Fail:" plus the header and
        /// inner exception when that import throws.
        /// </summary>
        public string OutputInformationString { get; set; }
        public bool HasContent { get; set; }

        public DocumentGeneratorBase(ITiffImageSplitterFactory tiffImageSplitterFactory, ICyritiaLogger cyritiaLogger, ICache cache, int OFF_Id, Targets target)
        {
            _tiffImageSplitterFactory = tiffImageSplitterFactory;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
            _OFF_Id = OFF_Id;
            _target = target;
            OutputInformationString = "";
        }

        /// <summary>
        /// Collects pages 1 to TotalPagesInAllIncludedReports, keeping only those inside the
        /// optional inclusive range, and passes them to AddReportPages in one call. For example,
        /// PageFrom 2 and PageTo 4 on a 6-page report adds pages 2, 3 and 4. A range outside the
        /// report passes an empty list.
        /// </summary>
        public void AddReport(Report report, ReportPageRange? pageRange = null)
        {
            List<ReportPage> pages = new();
            for (int i = 1; i <= report.TotalPagesInAllIncludedReports; i++)
            {
                if (pageRange is not null)
                {
                    if (i < pageRange.Value.PageFrom)
                    {
                        continue;
                    }
                    if (i > pageRange.Value.PageTo)
                    {
                        continue;
                    }
                }
                ReportPage p = report.GetPage(i);
                pages.Add(p);
            }
            AddReportPages(pages);
        }

        #region AddDocument
        /// <summary>
        /// Uses a 210 by 297 page (A4 proportions) with centering on, then dispatches by extension.
        /// </summary>
        public void AddDocument(Stream data, string fileExtension, string header)
        {
            AddDocument(data, fileExtension, new SizeF(210,297), true, header);
        }

        private void AddDocument(Stream data, string fileExtension, SizeF? pageSize, bool center, string header)
        {
            // The match ignores case and accepts the extension with or without a leading dot. Any
            // extension that is not PDF or TIFF is decoded as one image per page. A null extension
            // throws here.
            switch (fileExtension.ToLower())
            {
                case ".pdf":
                case "pdf":
                    {
                        AddPagesFromPDF(data, header);
                    }
                    break;
                case ".tiff":
                case ".tif":
                case "tiff":
                case "tif":
                    {
                        CreatePagesAndAddTiffImagePages(data, pageSize, center, header);
                    }
                    break;
                default:
                    {
                        CreatePageAndAddImage(data, pageSize, center, header);
                    }
                    break;
            }
        }

        protected void CreatePagesAndAddTiffImagePages(Stream data, SizeF? pageSize, bool center, string header)
        {
            try
            {
                // Disposes the caller's stream, so the stream belongs to this method once it is
                // passed in and can't be reused afterwards.
                using (data)
                {
                    TiffImageSplitter splitter = _tiffImageSplitterFactory.Create();
                    using (IImage img = data.ToImage(ImageFormat.Tiff))
                    {
                        // The decoded image holds the first frame only, so frames are counted and
                        // taken from the TIFF data itself.
                        data.Position = 0;
                        // Frames are counted and then extracted one by one from the same rewound
                        // stream. Each frame becomes its own page with the same size, centering
                        // and header.
                        int pages = splitter.GetPageCount(data);
                        for (int i = 0; i < pages; i++)
                        {
                            using (IImage singleTiffImage = splitter.GetTiffImage(data, i))
                            {
                                CreatePageAndAddImage(singleTiffImage, pageSize, center, header);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Pages added before the failure stay in the document. The failure is logged and
                // described in OutputInformationString instead of being thrown.
                _cyritiaLogger.LogError(ex);
                OutputInformationString = "Fail:" + header + ", " + ex.InnerException;
            }
        }

        /// <summary>
        /// Byte-array counterpart of the stream overload, with the same default page size and
        /// centering.
        /// </summary>
        public void AddDocument(byte[] data, string fileExtension, string header)
        {
            AddDocument(data, fileExtension, new SizeF(210, 297), true, header);
        }

        private void AddDocument(byte[] data, string fileExtension, SizeF? pageSize, bool center, string header)
        {
            switch (fileExtension.ToLower())
            {
                case ".pdf":
                case "pdf":
                    {
                        AddPagesFromPDF(data, header);
                    }
                    break;
                case ".tiff":
                case ".tif":
                case "tiff":
                case "tif":
                    {
                        CreatePagesAndAddTiffImagePages(data, pageSize, center, header);
                    }
                    break;
                default:
                    {
                        CreatePageAndAddImage(data, pageSize, center, header);
                    }
                    break;
            }
        }

        /// <summary>
        /// Same frame splitting as the stream overload, but it works over a MemoryStream wrapped
        /// around the bytes. On failure it only logs and leaves OutputInformationString unchanged.
        /// </summary>
        protected void CreatePagesAndAddTiffImagePages(byte[] data, SizeF? pageSize, bool center, string header)
        {
            try
            {
                using (MemoryStream ms = new(data))
                {
                    TiffImageSplitter splitter = _tiffImageSplitterFactory.Create();
                    using (IImage img = ms.ToImage(ImageFormat.Tiff))
                    {
                        // As above: frames come from the TIFF data, not the decoded first frame.
                        int pages = splitter.GetPageCount(new MemoryStream(data));
                        for (int i = 0; i < pages; i++)
                        {
                            // Frames are read from ms, while the count came from a second stream
                            // over the same bytes.
                            using (IImage singleTiffImage = splitter.GetTiffImage(ms, i))
                            {
                                CreatePageAndAddImage(singleTiffImage, pageSize, center, header);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
            }
        }
        #endregion

        /// <summary>
        /// Decodes the bytes as a single image page. If decoding or adding fails, a page with the
        /// localized "REP_ERR_FailToAddAttachment" text image is added in its place under the same
        /// header, so the attachment still produces a page.
        /// </summary>
        private void CreatePageAndAddImage(byte[] data, SizeF? pageSize, bool center, string header)
        {
            using (MemoryStream impMS = new(data))
            {
                try
                {
                    using (IImage img = impMS.ToImage())
                    {
                        CreatePageAndAddImage(img, pageSize, center, header);
                    }
                }
                catch (Exception ex)
                {
                    using (IImage img = CreateImageFromText(TerminologyProvider.GetTerminology("REP_ERR_FailToAddAttachment")))
                    {
                        CreatePageAndAddImage(img, pageSize, center, header);
                        _cyritiaLogger.LogError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Measures the text in pixels with the default font at size 10 and creates a transparent
        /// bitmap of exactly that size to draw it in black. Any failure is logged and gives a 1 by
        /// 1 image, so callers always get an image.
        /// </summary>
        private IImage CreateImageFromText(string text)
        {
            try
            {
                Font font = GetDefaultFont();
                SizeF s = MeasureString(text, font, GraphicsUnit.Pixel);
                var context = new SkiaBitmapExportContext((int)s.Width, (int)s.Height, 1f);
                context.Canvas.SetFillPaint(new SolidPaint(Colors.Transparent), s.ToRectF());
                context.Canvas.FontColor = Colors.Black;
                context.Canvas.Antialias = true;
                context.Canvas.DrawString(text, 0f, 0f, HorizontalAlignment.Center);
            
                return context.Image;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return new PlatformBitmapExportService().CreateContext(1, 1, 1f).Image;
            }
        }

        /// <summary>
        /// Falls back to Times New Roman when the office attribute is null or empty. The weight is
        /// always 400 (normal).
        /// </summary>
        protected Font GetDefaultFont()
        {
            string fontName = _cache.RoutingAttributesCache.GetOfficeAttribute(_OFF_Id, "Invoicing.PageHeaderFontName");
            if (string.IsNullOrEmpty(fontName))
            {
                fontName = "Times New Roman";
            }
            return new Font(fontName, 400, FontStyleType.Normal);
        }
        #region Save and open result
        /// <summary>
        /// A blank or whitespace path becomes a new GUID-named .pdf file in the temp folder.
        /// Reports whose data has positive OFF_Id and REP_Id are checked in order, and the loop
        /// stops at the first one whose REP_Data contains "courier new" in any case. Null REP_Data
        /// counts as false. The written path is returned.
        /// </summary>
        public string SaveResult(string path, Report? report = null)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                path = Path.GetTempPath() + Guid.NewGuid().ToString() + ".pdf";
            }
            bool fontEmbeddingFull = false;
            if (report != null)
            {
                foreach (Report.ReportData reportData in report.Reports)
                {
                    if (reportData.OFF_Id > 0 && reportData.REP_Id > 0)
                    {
                        Cyritia.Main.Common.CacheItems.SelectableItems.Report r = _cache.Reports.GetSingle(reportData.OFF_Id, reportData.REP_Id, true);
                        fontEmbeddingFull = r.REP_Data?.Contains("courier new", StringComparison.CurrentCultureIgnoreCase) ?? false;
                    }
                    if (fontEmbeddingFull)
                    {
                        break;
                    }
                }
            }
            var outputBytes = GetResult(fontEmbeddingFull);
            File.WriteAllBytes(path, outputBytes);
            return path;
        }

        /// <summary>
        /// Writes the result to a temp .pdf without a report, so font embedding stays partial. It
        /// then opens the file through the shell, which launches whatever program is associated
        /// with .pdf, maximized.
        /// </summary>
        public void OpenResultInAdobe()
        {
            Process pr = new();
            string path = SaveResult("", null);
            pr.StartInfo.FileName = path;
            pr.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
            pr.StartInfo.UseShellExecute = true;
            pr.Start();
        }
        #endregion

        #region Static Helper Methods

        /// <summary>
        /// Images smaller than the page keep their size and are only centered. Larger ones are
        /// scaled by the smaller of the two ratios so the whole image fits. For example, a 420 by
        /// 297 image on a 210 by 297 page uses ratio 0.5, which gives 210 by 148.5 at left 0 and
        /// top 74.25. A 100 by 100 image sits at left 55 and top 98.5.
        /// </summary>
        protected static RectF GetImageBounds(SizeF imageSize, SizeF pageSize)
        {
            double left = 0;
            double top = 0;
            float remainigWidth = (pageSize.Width - imageSize.Width);
            float remainigHeight = (pageSize.Height - imageSize.Height);
            if (remainigWidth < 0 || remainigHeight < 0)
            {
                // Image is bigger than paper
                float heigthRatio = pageSize.Height / imageSize.Height;
                float widthRatio = pageSize.Width / imageSize.Width;
                float ratio = Math.Min(widthRatio, heigthRatio);
                imageSize = new SizeF(imageSize.Width * ratio, imageSize.Height * ratio);
                remainigWidth = (pageSize.Width - imageSize.Width);
                remainigHeight = (pageSize.Height - imageSize.Height);
            }
            left += remainigWidth / 2f;
            top += remainigHeight / 2f;
            // Clamps the offsets at zero so a tiny negative value left after scaling can't push
            // the image off the page edge.
            left = Math.Max(left, 0);
            top = Math.Max(top, 0);
            return new RectF((float)left, (float)top, imageSize.Width, imageSize.Height);
        }

        /// <summary>
        /// Bold maps to weight 700 and regular to 400. The size is measured in millimetres at the
        /// given font size.
        /// </summary>
        protected static SizeF MeasureString(string text, string fontName, float fontSize, bool fontBold)
        {
            Font font = fontBold ? new Font(fontName, 700, FontStyleType.Normal) : new Font(fontName, 400, FontStyleType.Normal);
            return text.Measure(font, fontSize, GraphicsUnit.Millimeter);
        }
        /// <summary>
        /// Always measures at font size 10. The unit defaults to millimetres, and
        /// CreateImageFromText asks for pixels.
        /// </summary>
        protected static SizeF MeasureString(string text, Font font, GraphicsUnit pageUnit = GraphicsUnit.Millimeter)
        {
            return text.Measure(font, 10, pageUnit);
        }
        #endregion

    }

}
