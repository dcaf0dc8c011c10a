/*
 * Converts images to PDFs and PDFs to images. Each TIFF frame, or a single image, becomes one PDF
 * page sized to its pixel dimensions in a Telerik RadFixedDocument, exported under a shared
 * two-minute timeout. PDFs are imported by Telerik, rendered per page through its Skia exporter
 * and gathered by ImageMagick into a zip-compressed multi-page TIFF, which the TIFF splitter
 * breaks back into per-page images. Every public method catches exceptions and logs them, then
 * returns null, or for the bitmap list, the pages gathered so far. ConvertFirstPageOfPdfToImage
 * chains the PDF path and disposes every page image it receives.
 */
using Microsoft.Maui.Graphics;
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using ImageMagick;
using ImageMagick.Formats;
using Telerik.Windows.Documents.Extensibility;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Editing;
using SkiaSharp;
using Telerik.Documents.Fixed.FormatProviders.Image.Skia;

namespace Cyritia.Main.Report
{
    public class ImageToPDFConverter
    {
        protected readonly ITiffImageSplitterFactory _tiffImageSplitterFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// Used for every Telerik import and export here; being static it is shared by all
        /// instances.
        /// </summary>
        protected static readonly TimeSpan Timeout = TimeSpan.FromMinutes(2);

        public ImageToPDFConverter(ITiffImageSplitterFactory tiffImageSplitterFactory, ICyritiaLogger cyritiaLogger)
        {
            _tiffImageSplitterFactory = tiffImageSplitterFactory;
            _cyritiaLogger = cyritiaLogger;
            // ImagePropertiesResolver is a static setting on FixedExtensibilityManager, so each
            // constructed converter reassigns it for the whole process.
            FixedExtensibilityManager.ImagePropertiesResolver = new Telerik.Documents.ImageUtils.ImagePropertiesResolver();
        }

        /// <summary>
        /// Creates PDF document from source TIFF image data.
        /// </summary>
        /// <param name="imageData">Source TIFF image in byte array.</param>
        public byte[] ConvertTiffToPdf(byte[] imageData)
        {
            try
            {
                using var bitmap = imageData.ToImage(ImageFormat.Tiff);
                // The decoded image holds the first frame only, so frames are counted and taken
                // from the TIFF data itself.
                using var tiffStream = new MemoryStream(imageData);
                var document = new RadFixedDocument();
                var tiffImageSplitter = _tiffImageSplitterFactory.Create();
                // The same MemoryStream is handed to the splitter for the count and for each
                // frame, so the splitter receives the page index for every read.
                var pageCount = tiffImageSplitter.GetPageCount(tiffStream);

                for (var pageIndex = 0; pageIndex < pageCount; pageIndex++)
                {
                    var page = document.Pages.AddPage();
                    using var frame = tiffImageSplitter.GetTiffImage(tiffStream, pageIndex);
                    // Page size is set from the frame's pixel width and height, e.g. a 1700×2200
                    // frame gives a 1700×2200 page.
                    page.Size = new Telerik.Documents.Primitives.Size(frame.Width, frame.Height);

                    var editor = new FixedContentEditor(page);
                    
                    using var stream = new MemoryStream();
                    
                    // Each frame is re-encoded as PNG into its own stream before drawing, and that
                    // stream is disposed at the end of the iteration.
                    frame.Save(stream, ImageFormat.Png);
                    editor.DrawImage(stream);
                }

                using var documentStream = new MemoryStream();

                PdfFormatProvider provider = new PdfFormatProvider();
                provider.Export(document, documentStream,Timeout);
                return documentStream.ToArray();
            }
            catch (System.Exception ex)
            {
                _cyritiaLogger.LogError(ex);

                return null;
            }

        }
        /// <summary>
        /// 指定した形式の画像データを、PDFに変換する
        /// </summary>
        public byte[] ConvertImageToPdf(byte[] imageData, ImageFormat imageFormat)
        {
            try
            {
                using var documentStream = new MemoryStream();

                var document = new RadFixedDocument();

                using var bitmap = imageData.ToImage();

                var page = document.Pages.AddPage();
                // The single page takes the decoded image's pixel size, as in the TIFF path.
                page.Size = new Telerik.Documents.Primitives.Size(bitmap.Width, bitmap.Height);

                var editor = new FixedContentEditor(page);

                // TIFF形式の場合はPNGで保存する
                imageFormat = imageFormat == ImageFormat.Tiff ? ImageFormat.Png : imageFormat;

                using var imageStream = new MemoryStream();
                bitmap.Save(imageStream, imageFormat);
                editor.DrawImage(imageStream);

                PdfFormatProvider provider = new PdfFormatProvider();
                provider.Export(document, documentStream, Timeout);
                return documentStream.ToArray();
            }
            catch (System.Exception ex)
            {
                _cyritiaLogger.LogError(ex);

                return null;
            }
        }
        public List<IImage> ConvertPdfDataToBitmaps(byte[] data)
        {
            var result = new List<IImage>();
            try
            {
                // If the conversion below returns null, constructing the MemoryStream throws,
                // which is caught and logged here, so the method returns an empty list.
                var bitmapData = ConvertPdfToTiff(data);

                using var tiffDataStream = new MemoryStream(bitmapData);
                var tiffImageSplitter = _tiffImageSplitterFactory.Create();

                var pageCount = tiffImageSplitter.GetPageCount(tiffDataStream);

                for (var i = 0; i < pageCount; i++)
                {
                    var bitmapStrip = tiffImageSplitter.GetTiffImage(tiffDataStream, i);

                    // The returned images are owned by the caller, which must dispose them.
                    result.Add(bitmapStrip);
                }
            }
            catch (System.Exception ex)
            {
                _cyritiaLogger.LogError(ex);

            }
            // Never null: on failure after some frames, the list holds those already added.
            return result;
        }
        /// <summary>
        /// PDFデータをストリームからTIFFに変換
        /// Telerikのデフォルト変換では、一部データの読み込みに失敗するため、この処理を通して行うように、変更する。
        /// </summary>
        public Stream ConvertPdfToTiff(Stream data)
        {
            try
            {
                using var input = new MemoryStream();
                data.CopyTo(input);
                var pdfDataArray = input.ToArray();

                // The byte overload returns null on failure, making this constructor throw; that
                // is caught below, so null is returned. On success the new stream is positioned at
                // 0.
                return new MemoryStream(ConvertPdfToTiff(pdfDataArray));
            }
            catch (System.Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return null;
            }
        }
        /// <summary>
        /// PDFデータを Byte[] からTIFFに変換
        /// Telerikのデフォルト変換では、一部データの読み込みに失敗するため、この処理を通して行うように、変更する。
        /// </summary>
        public byte[] ConvertPdfToTiff(byte[] data)
        {
            try
            {
                // Disposing the collection at the end also releases the per-page MagickImage
                // objects added to it.
                using var imageCollection = new MagickImageCollection();

                var pdfProvider = new PdfFormatProvider();
                RadFixedDocument? radFixedDocument;
                try
                {
                    radFixedDocument = pdfProvider.Import(data, Timeout);
                }
                catch (NotSupportedException)
                {
                    // telerik側のインポートが%%EOF以下の不要なデータの存在に耐えきれずにエラーを吐いているとおもわれるので、
                    // データが存在する場合は%%EOFまでの除外データを作って再度取り込み
                    var originaldata = data;
                    var lastEofIndex = -1;
                    var eofMarker = new byte[] { 0x25, 0x25, 0x45, 0x4F, 0x46 }; // "%%EOF"
                    // Searching backwards finds the last "%%EOF"; e.g. with the marker at bytes
                    // 90–94, lastEofIndex is 94 and the slice keeps bytes 0–94.
                    for (int i = data.Length - eofMarker.Length; i >= 0; i--)
                    {
                        if (data.AsSpan(i, eofMarker.Length).SequenceEqual(eofMarker))
                        {
                            lastEofIndex = i + eofMarker.Length - 1; // %%EOF の最終文字のインデックス
                            break;
                        }
                    }
                    var slicedData = new byte[lastEofIndex + 1];// %%EOF まで
                    Array.Copy(originaldata, slicedData, lastEofIndex + 1);
                    radFixedDocument = pdfProvider.Import(slicedData, Timeout);
                }
                var skiaImageFormatProvider = new SkiaImageFormatProvider();
                // ScaleFactor 2 renders each page at twice its size, so the TIFF pages have twice
                // the width and height of the PDF pages.
                skiaImageFormatProvider.ExportSettings.Quality = 100;
                skiaImageFormatProvider.ExportSettings.ScaleFactor = 2;

                foreach (var page in radFixedDocument.Pages)
                {
                    var pageData = skiaImageFormatProvider.Export(page, Timeout);

                    // pageData is the encoded image from the Skia exporter; ImageMagick reads it
                    // and the frame is switched to TIFF with zip compression.
                    var magickImage =    new MagickImage(pageData);
                    magickImage.Format = ImageMagick.MagickFormat.Tiff;
                    magickImage.SetCompression(ImageMagick.CompressionMethod.Zip);
                    imageCollection.Add(magickImage);
                }

                // PreserveCompression keeps each frame's zip compression when the collection is
                // written as one multi-page TIFF.
                return imageCollection.ToByteArray(new TiffWriteDefines { PreserveCompression = true });
            }
            catch (System.Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return null;

            }
        }


        public byte[] ConvertFirstPageOfPdfToImage(byte[] data, ImageFormat imageFormat)
        {
            // ConvertPdfDataToBitmaps catches its own errors and never returns null, so the
            // finally block can always walk the list.
            var bitmaps = ConvertPdfDataToBitmaps(data);
            try
            {
                if (bitmaps.Count == 0)
                {
                    return null;
                }
                using var stream = new MemoryStream();

                // Only the first page is encoded; the other pages are converted too and then
                // disposed unused in the finally block.
                bitmaps[0].Save(stream, imageFormat);

                return stream.ToArray();
            }
            finally
            {
                foreach (var item in bitmaps)
                {
                    item.Dispose();
                }
            }
        }

    }
    public class ImageToPDFConverterFactory : IImageToPDFConverterFactory
    {
        private readonly System.Lazy<ITiffImageSplitterFactory> _tiffImageSplitterFactory;
        private readonly ICyritiaLogger _cyritiaLogger;


        public ImageToPDFConverterFactory(System.Lazy<ITiffImageSplitterFactory> tiffImageSplitterFactory,
            ICyritiaLogger cyritiaLogger)
        {
            _tiffImageSplitterFactory = tiffImageSplitterFactory;
            _cyritiaLogger = cyritiaLogger;
        }

        public ImageToPDFConverter Create()
        {
            // Value resolves the TIFF splitter factory on the first Create and reuses it, while
            // each call returns a new converter.
            return new ImageToPDFConverter(_tiffImageSplitterFactory.Value, _cyritiaLogger);
        }
    }
}
