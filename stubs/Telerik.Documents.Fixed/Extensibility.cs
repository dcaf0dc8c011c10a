// Stands in for the extensibility points of Telerik RadPdfProcessing (the JPEG converter and the
// image properties resolver). PDFsharp and SkiaSharp read images themselves, so these only hold
// what the caller sets.
using Telerik.Documents.ImageUtils;

namespace Telerik.Documents.ImageUtils
{
    public class JpegImageConverter
    {
    }

    public class ImagePropertiesResolver
    {
    }
}

namespace Telerik.Windows.Documents.Extensibility
{
    public static class FixedExtensibilityManager
    {
        public static JpegImageConverter JpegImageConverter { get; set; }
        public static ImagePropertiesResolver ImagePropertiesResolver { get; set; }
    }
}
