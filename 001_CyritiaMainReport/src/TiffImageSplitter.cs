/*
 * Uses ImageMagick to count the pages of a multi-page image, or to extract one page as a
 * single-page TIFF image. Every method catches its own exceptions and logs them through the
 * injected logger. The counting methods then give 0 and the extraction methods give null, so
 * callers check the return value instead of catching.
 */
using ImageMagick;
using Microsoft.Maui.Graphics;
using Cyritia.Main.Utility;
using System;
using System.IO;

namespace Cyritia.Main.Report
{
    public class TiffImageSplitter
    {
        protected readonly ICyritiaLogger _cyritiaLogger;

        /// <summary>
        /// A three-page TIFF gives 3. An unreadable file is logged and gives 0, the same result as
        /// an image with no pages.
        /// </summary>
        public int GetPageCount(string fileName)
        {
            int pageCount = -1;
            try
            {
                using (var images = new MagickImageCollection(fileName))
                {
                    pageCount = images.Count;
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                pageCount = 0;
            }

            return pageCount;
        }

        /// <summary>
        /// Reads from the stream's current position; unlike GetTiffImage(Stream), it doesn't rewind
        /// first.
        /// </summary>
        public int GetPageCount(Stream img)
        {
            int pageCount = -1;
            try
            {
                using (var images = new MagickImageCollection(img))
                {
                    pageCount = images.Count;
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                pageCount = 0;
            }

            return pageCount;
        }

        /// <summary>
        /// The stream taken from the image is disposed once the pages are counted.
        /// </summary>
        public int GetPageCount(IImage img)
        {
            int pageCount = -1;
            try
            {
                using (var sr = img.AsStream())
                using (var images = new MagickImageCollection(sr))
                {
                    pageCount = images.Count;
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                pageCount = 0;
            }

            return pageCount;
        }

        /// <summary>
        /// The source is first encoded to TIFF bytes, and pageNumber then indexes the resulting
        /// collection from zero. A page that can't be read is logged and gives null.
        /// </summary>
        public IImage GetTiffImage(IImage sourceImage, int pageNumber)
        {

            try
            {
                // The stream is created outside the collection's using block because ToImage reads
                // it after the collection is disposed.
                MemoryStream st = new MemoryStream();


                using (var images = new MagickImageCollection(sourceImage.AsBytes(Microsoft.Maui.Graphics.ImageFormat.Tiff, 1f)))
                {
                    var pageCount = images.Count;
                    var item = images[pageNumber];
                    item.Write(st, MagickFormat.Tif);
                }
                return Cyritia.Main.Utility.GraphicsExtensions.ToImage(st, Microsoft.Maui.Graphics.ImageFormat.Tiff);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return null;
            }
        }

        public IImage GetTiffImage(Stream sourceImage, int pageNumber)
        {
            try
            {
                // The stream is disposed only after ToImage has returned, so the image must be
                // built by the time this method returns.
                using (var st = new MemoryStream())
                {
                    // Rewinds so the same stream can be split more than once; this needs a
                    // seekable stream.
                    sourceImage.Position = 0;
                    using (var images = new MagickImageCollection(sourceImage))
                    {
                        var pageCount = images.Count;
                        var item = images[pageNumber];
                        item.Write(st, MagickFormat.Tif);
                    }
                    return Cyritia.Main.Utility.GraphicsExtensions.ToImage(st, Microsoft.Maui.Graphics.ImageFormat.Tiff);
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return null;
            }
        }

        public TiffImageSplitter(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }
    }
}
