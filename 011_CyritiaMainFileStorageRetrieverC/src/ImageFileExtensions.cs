/*
 * Works out image extensions from the leading bytes of file data and uses them to correct
 * attachment names. GetImageExtension compares fixed signatures in order and returns the first
 * match, or the caller's default. EnsureImageFileName replaces a known image extension that
 * disagrees with the content, or appends the detected one. EnsureAttachmentFileName applies that
 * only to image-type attachments; for others it just adds a default extension when the name has
 * none.
 */
using System.IO;
using System;

namespace Cyritia.Main.FileStorage.Retriever.Core
{
    public static class ImageFileExtensions
    {
        /// <summary>
        /// Extensions that may be swapped for the detected one; any other existing extension is
        /// kept, and the detected extension is appended after it.
        /// </summary>
        private static readonly string[] ReplaceableImageExtensions = new[]
        {
            ".jpg", ".jpeg", ".png", ".heic", ".heif", ".gif", ".bmp", ".webp", ".tif", ".tiff"
        };

        private static readonly byte[] JpegSignature = [0xFF, 0xD8];
        private static readonly byte[] PngSignature = [0x89, 0x50, 0x4E, 0x47];
        private static readonly byte[] GifSignature = [0x47, 0x49, 0x46, 0x38];
        private static readonly byte[] BmpSignature = [0x42, 0x4D];
        private static readonly byte[] RiffSignature = [0x52, 0x49, 0x46, 0x46];
        private static readonly byte[] WebpSignature = [0x57, 0x45, 0x42, 0x50];
        private static readonly byte[] FtypSignature = [0x66, 0x74, 0x79, 0x70];
        private static readonly byte[] TiffLittleEndianSignature = [0x49, 0x49, 0x2A, 0x00];
        private static readonly byte[] TiffBigEndianSignature = [0x4D, 0x4D, 0x00, 0x2A];

        /// <summary>
        /// Checks run in order and the first match wins. Prefix checks need no length guard,
        /// because StartsWith is false when the data is shorter than the signature. The two offset
        /// checks test the length before slicing.
        /// </summary>
        public static string? GetImageExtension(byte[] data, string? defaultExtension)
        {
            var span = data.AsSpan();

            if (span.StartsWith(JpegSignature))
                return ".jpg";

            if (span.StartsWith(PngSignature))
                return ".png";

            if (span.StartsWith(GifSignature))
                return ".gif";

            if (span.StartsWith(BmpSignature))
                return ".bmp";

            if (span.Length >= 12 &&
                span.StartsWith(RiffSignature) &&
                span.Slice(8, 4).SequenceEqual(WebpSignature))
                return ".webp";

            // Any data with the ftyp marker at offset 4 is reported as .heic, whatever follows it.
            if (span.Length >= 8 &&
                span.Slice(4, 4).SequenceEqual(FtypSignature))
                return ".heic";

            if (span.StartsWith(TiffLittleEndianSignature) ||
                span.StartsWith(TiffBigEndianSignature))
                return ".tif";

            return defaultExtension;
        }
        /// <summary>
        /// Non-image attachments get defaultExtension only when the name has no extension. For
        /// example, "report" with ".pdf" gives "report.pdf", while "report.txt" is unchanged.
        /// </summary>
        public static string EnsureAttachmentFileName(string fileName, byte[] data, int FFT_Id, string defaultExtension)
        {
            if (FFT_Id == (int)Model.Tables.FFT_FileStorageFileType.Image)
            {
                return EnsureImageFileName(fileName, data, defaultExtension);
            }

            if (string.IsNullOrEmpty(Path.GetExtension(fileName)))
            {
                return fileName + defaultExtension;
            }

            return fileName;
        }
        /// <summary>
        /// Examples: "photo.png" with JPEG bytes becomes "photo.jpg"; "photo.JPG" stays as it is
        /// because the comparison ignores case; "photo.jpeg" becomes "photo.jpg" because only an
        /// exact match is kept; "scan.pdf" with PNG bytes becomes "scan.pdf.png". Unrecognized
        /// bytes fall back to defaultExtension, and a null or empty result returns the name
        /// unchanged.
        /// </summary>
        public static string EnsureImageFileName(string fileName, byte[] data, string defaultExtension)
        {
            var imageExtension = GetImageExtension(data, defaultExtension);

            if (string.IsNullOrEmpty(imageExtension))
            {
                return fileName;
            }

            var currentExtension = Path.GetExtension(fileName);

            if (string.Equals(currentExtension, imageExtension, StringComparison.OrdinalIgnoreCase))
            {
                return fileName;
            }

            if (ReplaceableImageExtensions.Contains(currentExtension, StringComparer.OrdinalIgnoreCase))
            {
                return Path.ChangeExtension(fileName, imageExtension);
            }

            return fileName + imageExtension;
        }
    }
}
