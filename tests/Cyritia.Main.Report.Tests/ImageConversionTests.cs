/*
 * Tests that turn images and multi-frame TIFFs into PDFs and back, and that split TIFFs into
 * frames. Converters come from their factory with a logger over a null logger. Test TIFFs are
 * built in memory by Magick.NET. Each PDF is read back with PdfPig to check its pages, sizes and
 * images.
 */
using Cyritia.Main.Utility;
using ImageMagick;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Maui.Graphics;
using UglyToad.PdfPig;

namespace Cyritia.Main.Report.Tests;

public class ImageConversionTests
{
    private static readonly ICyritiaLogger Logger = new CyritiaLoggerImplementation(NullLogger<CyritiaLoggerImplementation>.Instance);

    /// <summary>
    /// Each call builds a new converter through its factory; the splitter factory is created first
    /// and handed over inside a Lazy.
    /// </summary>
    private static ImageToPDFConverter Converter() => new ImageToPDFConverterFactory(new Lazy<ITiffImageSplitterFactory>(new TiffImageSplitterFactory(Logger)), Logger).Create();

    /// <summary>A TIFF with one frame per given width (each 40 high), made by Magick.NET.</summary>
    private static byte[] Tiff(params uint[] widths)
    {
        using var frames = new MagickImageCollection();
        foreach (var width in widths)
        {
            frames.Add(new MagickImage(MagickColors.SteelBlue, width, 40) { Format = MagickFormat.Tiff });
        }
        return frames.ToByteArray(MagickFormat.Tiff);
    }

    [Fact]
    public void TiffImageSplitter_CountsAndSplitsThePages()
    {
        var splitter = new TiffImageSplitterFactory(Logger).Create();
        using var tiff = new MemoryStream(Tiff(60, 90));

        Assert.Equal(2, splitter.GetPageCount(tiff));
        // Page indexes start at 0, so index 1 is the second frame, which is 90 wide.
        using var second = splitter.GetTiffImage(tiff, 1);
        Assert.Equal(90, second.Width);
        Assert.Equal(40, second.Height);
        Assert.Null(splitter.GetTiffImage(tiff, 2)); // past the last page: logged, no image
    }

    [Fact]
    public void ConvertImageToPdf_GivesOnePageOfTheImageSize()
    {
        using var image = new MagickImage(MagickColors.Orange, 120, 80) { Format = MagickFormat.Png };

        var pdf = Converter().ConvertImageToPdf(image.ToByteArray(), ImageFormat.Png);

        using var document = PdfDocument.Open(pdf);
        var page = Assert.Single(document.GetPages());
        // The third argument rounds both values to one decimal place before they are compared.
        Assert.Equal(90, page.Width, 1); // 120 DIP are 90 points
        Assert.Single(page.GetImages());
    }

    [Fact]
    public void ConvertTiffToPdf_ThenBackToTiff_KeepsEveryPage()
    {
        var converter = Converter();

        var pdf = converter.ConvertTiffToPdf(Tiff(60, 60));
        using (var document = PdfDocument.Open(pdf))
        {
            Assert.Equal(2, document.NumberOfPages);
        }

        var bitmaps = converter.ConvertPdfDataToBitmaps(pdf);
        Assert.Equal(2, bitmaps.Count);
        // Each 60-pixel frame becomes a 45-point page, and the bitmap for that page comes back 120
        // pixels wide.
        Assert.Equal(120, bitmaps[0].Width); // rendered at twice the page size
        // The returned bitmaps are disposable, and the caller has to dispose them.
        bitmaps.ForEach(b => b.Dispose());
    }

    [Fact]
    public void ConvertTiffToPdf_GivesEachPageItsFrameSize()
    {
        using var document = PdfDocument.Open(Converter().ConvertTiffToPdf(Tiff(60, 90)));

        // Each page keeps its own frame's size, so the 60-pixel frame gives 60 × 0.75 = 45 points.
        Assert.Equal(45, document.GetPage(1).Width, 1);
        Assert.Equal(67.5, document.GetPage(2).Width, 1); // 90 DIP are 67.5 points
    }
}
