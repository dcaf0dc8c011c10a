/*
 * Turns an image element into ReportImage items: it finds the image bytes by name and sizes the
 * item from the picture's pixel count and resolution. With a row object, AddImageDataToReport
 * resolves _name to bytes, registers them with the report and returns a key, which the item then
 * stores. The bytes come from the office images, a cached image found by id or name, or a value
 * read from the row object. Decoded images and their PPI are cached per instance by key. The
 * office small and large images are kept until a different office id is requested.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Xml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Skia;
using Cyritia.Main.Common;
using Cyritia.Main.Report.Items;
using Cyritia.Main.Server.Interfaces.Reports;
using Cyritia.Main.Utility;
using IImage = Microsoft.Maui.Graphics.IImage;
using ReportImage = Cyritia.Main.Report.Items.ReportImage;

namespace Cyritia.Main.Report.Parsers
{
    public class Image : LocationItem
    {
        protected readonly IReport _serverReport;
        protected readonly ICache _cache;
        protected readonly ICyritiaLogger _logger;
        protected string _fileType;
        /// <summary>
        /// These hold the bytes of the office's small and large images and the office id they were
        /// loaded for. A null id means nothing is loaded, so the next request queries the server
        /// again.
        /// </summary>
        protected byte[] _smallImage;
        protected byte[] _largeImage;
        protected byte[] _lastImageData;
        protected SkiaImage _renderedImage;
        protected int? _lastOFF_IdImagesLoaded;


        /// <summary>
        /// Read from the 'targetDPI' child node, with 0 when the node is absent, and copied onto
        /// every ReportImage created.
        /// </summary>
        public int TargetDPI { get; set; }

        public string FileType
        {
            get { return _fileType; }
            set { _fileType = value; }
        }

        /// <summary>
        /// Keyed by the report image key, so each distinct image is decoded once per Image node.
        /// The code here only ever adds entries and never removes them.
        /// </summary>
        private ConcurrentDictionary<string, (IImage Image, (double, double) PPI)> _imageCache = new ConcurrentDictionary<string, (IImage Image, (double, double) PPI)>();

        public Image(IReport serverReport, ICache cache, ICyritiaLogger logger, Report report) : base(report)
        {
            _serverReport = serverReport;
            _cache = cache;
            _logger = logger;
        }
        public Image(IReport serverReport, ICache cache, ICyritiaLogger logger, Report report, Base parseParent, XmlNode n) : this(serverReport, cache, logger, report)
        {
            _serverReport = serverReport;
            _cache = cache;

            ParseXML(parseParent, n);
        }

        public override bool ParseXML(Base parseParent, XmlNode n)
        {
            base.ParseXML(parseParent, n);

            _fileType = GetNodeValueOrDefault(n, "filetype", "");
            TargetDPI = GetNodeValueOrDefault(n, "targetDPI", 0);

            return true;
        }

        /// <summary>
        /// Loads the office's small and large image bytes once per office id. An id of 0 loads
        /// nothing and keeps whatever was loaded before; a repeated id returns at once. An empty
        /// result clears both images and the remembered id. Otherwise the first row's image ids
        /// select entries from the cache, and an id of 0 or less leaves that image null.
        /// </summary>
        private void LoadOfficeImages(int OFF_Id)
        {
            if (OFF_Id == 0)
            {
                return;
            }

            if (_lastOFF_IdImagesLoaded.HasValue && _lastOFF_IdImagesLoaded.Value == OFF_Id)
            {
                return;
            }

            System.Data.DataSet officeImages = _serverReport.GetOfficeImages(OFF_Id);
            if (Util.DataSetEmpty(officeImages))
            {
                _smallImage = null;
                _largeImage = null;
                _lastOFF_IdImagesLoaded = null;
                return;
            }

            int officeImageSmallImageIndex = Util.CheckForNullInteger(officeImages.Tables[0].Rows[0]["OFF_IMG_Id_Small"]);
            int officeImagesLargeImageIndex = Util.CheckForNullInteger(officeImages.Tables[0].Rows[0]["OFF_IMG_Id_Large"]);

            // Both images are cleared before the lookups, so an image missing for this office
            // cannot keep the previous office's bytes.
            _smallImage = null;
            _largeImage = null;

            if (officeImageSmallImageIndex > 0)
            {
                _smallImage = _cache.Images.GetSingle(OFF_Id, officeImageSmallImageIndex).IMG_Data;
            }

            if (officeImagesLargeImageIndex > 0)
            {
                _largeImage = _cache.Images.GetSingle(OFF_Id, officeImagesLargeImageIndex).IMG_Data;
            }

            _lastOFF_IdImagesLoaded = OFF_Id;
        }

        /// <summary>
        /// On the object-less path the ReportImage gets no image key and takes the configured
        /// _size, because there is no row to look the image up in.
        /// </summary>
        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, System.Collections.Generic.Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF maximumSize = new SizeF();
            maximumSize = base.CreateReportItems(offset, itemList, blockSummaryKeyValues);

            //Only place in report where y can be adjusted.
            offset = AdjustOffset(offset);
            return MaximumSize(maximumSize, CreateReportItemImage(offset, itemList));
        }

        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, object obj, System.Collections.Generic.Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF maximumSize = new SizeF();
            maximumSize = base.CreateReportItems(offset, itemList, obj, blockSummaryKeyValues);

            //Only place in report where y can be adjusted.
            offset = AdjustOffset(offset);

            // Any exception while resolving or decoding the image is logged and the item is
            // dropped, so layout continues.
            try
            {
                if (CheckCondition(obj))
                {
                    return MaximumSize(maximumSize, CreateReportItemImage(offset, itemList, obj));
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error creating image report item");
            }

            // This is reached when the condition rejects the row or an error was logged. The image
            // then takes no space, and the base size is discarded too.
            return new SizeF(0, 0);
        }
        private SizeF CreateReportItemImage(PointF location, ReportItemList itemList)
        {
            ReportImage item = new ReportImage
            {
                Name = _name,
                Location = location,
                Size = _size,
                DontPrint = _dontPrint,
                TargetDPI = TargetDPI,
            };

            itemList.Add(item);
            return _size;
        }

        /// <summary>
        /// Returns the key under which the image bytes are stored in the report. Names are matched
        /// case-insensitively in this order: the small and large office image aliases, a positive
        /// numeric image id, a cached image name, and finally a value of that name read from the
        /// row object. When nothing yields bytes, the name itself is returned, so bytes already
        /// registered under that name, for example by an ImageData node, can still be found later.
        /// </summary>
        private string AddImageDataToReport(string name, object obj)
        {
            if (string.Equals(name, "SMALLIMAGE", StringComparison.OrdinalIgnoreCase) || string.Equals(name, "OFF_SMALLIMAGE", StringComparison.OrdinalIgnoreCase))
            {
                LoadOfficeImages(_report.OFF_Id);
                return _report.AddImageData("SMALLIMAGE", _smallImage);
            }

            if (string.Equals(name, "LARGEIMAGE", StringComparison.OrdinalIgnoreCase) || string.Equals(name, "OFF_LARGEIMAGE", StringComparison.OrdinalIgnoreCase))
            {
                LoadOfficeImages(_report.OFF_Id);
                return _report.AddImageData("LARGEIMAGE", _largeImage);
            }

            // A numeric name is treated as an image id. Ids of 0 or less, and ids with no cached
            // data, fall through and return the name.
            if (Util.IsNumeric(name))
            {
                int imageId = int.Parse(name);
                if (imageId > 0)
                {
                    var imageData = _cache.Images.GetSingle(_report.OFF_Id, imageId)?.IMG_Data;

                    if (imageData != null)
                    {
                        return _report.AddImageData(name, imageData);
                    }
                }
            }
            else if (ImagesContainsName(name))
            {
                var imageData = _cache.Images.GetAll(_report.OFF_Id).Find(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase))?.IMG_Data;
                if (imageData != null)
                {
                    return _report.AddImageData(name, imageData);
                }
            }
            else
            {
                byte[] customImageData = (byte[])ReflectionUtil.GetObjectData(obj, name, false);
                if (customImageData != null)
                {
                    //If DEL_Id is in the obj datatable add it for unique key.
                    object objDELId = ReflectionUtil.GetObjectData(obj, "DEL_Id", false);
                    // With a positive DEL_Id on the row, the key combines the office id, the
                    // delivery id and the name. For example, office 5, delivery 12 and name LOGO
                    // give DELIVERY_5_12_LOGO, so rows from different deliveries that share a
                    // field name get distinct keys.
                    if (objDELId is int delId && delId > 0)
                    {
                        //Get image data from delivery. We need a unique key or some images were not loading when BMPs from the same driver were used.
                        return _report.AddImageData($"DELIVERY_{_report.OFF_Id}_{delId}_{name}", customImageData);

                    }

                    // Without a usable DEL_Id, the bytes are registered with a null key, and
                    // whatever AddImageData returns becomes the item's key.
                    return _report.AddImageData(null, customImageData);
                }

                //maybe the name points to image data by key in Report...
                customImageData = _report.GetImageData(name);
            }

            return name;
        }

        private bool ImagesContainsName(string name)
        {
            return _cache.Images.GetAll(_report.OFF_Id).Exists(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Resolves the key first. If the report has bytes for that key, the item is sized from the
        /// decoded image; otherwise it keeps the configured _size.
        /// </summary>
        private SizeF CreateReportItemImage(PointF location, ReportItemList itemList, object obj)
        {
            ReportImage item = new ReportImage();
            SizeF size = _size;

            item.ImageKey = AddImageDataToReport(_name, obj);
            item.TargetDPI = TargetDPI;

            byte[] imageData = _report.GetImageData(item.ImageKey);
            if (imageData != null)
            {
                // IMAGE DIMENSIONS AND RESOLUTION CODE

                // --- CACHE DIMENSIONS ---
                if (!_imageCache.TryGetValue(item.ImageKey, out var cached))
                {
                    // The first call for a key decodes the image and stores it; the entry is then
                    // read back from the dictionary either way.
                    var image = imageData.ToImage();
                    _imageCache[item.ImageKey] = (image, image.GetPpi());
                }
                cached = _imageCache[item.ImageKey];
                var img = cached.Image;
                float W = img.Width;
                float H = img.Height;
                var (Dx, Dy) = cached.PPI;
                // --- END CACHE DIMENSIONS ---

                if (W == 0 || H == 0)
                {
                    // A zero pixel width or height collapses the item to 0 by 0.
                    size = new Size(0, 0);
                }
                else
                {
                    //Calculate size in mm: https://stackoverflow.com/a/12344255
                    var mmX = 25.4f * W / Dx;
                    // Physical size is pixels divided by pixels per inch, times 25.4 mm. For
                    // example, 600 by 300 pixels at 300 PPI gives 50.8 by 25.4 mm.
                    var mmY = 25.4f * H / Dy;

                    //Calculate scale factor using _size
                    if (mmX > 0 && mmY > 0)
                    {
                        // if configured size > actual size don't change the size
                        if (size.Width > mmX && size.Height > mmY)
                        {
                            // The natural millimetre size is used only when the configured box is
                            // larger in both directions. A 100 by 100 box with the image above
                            // yields 50.8 by 25.4.
                            size = new Size(mmX, mmY);
                        }
                        else if (size.Width == 0 && size.Height == 0)
                        {
                            size = new Size(mmX, mmY);
                        }
                        else
                        {
                            //Fill in height or width
                            if (size.Height == 0)
                            {
                                // A missing dimension is filled with the pixel count, so that side
                                // gets a scale of 1 and the other side decides the result.
                                size.Height = H;
                            }

                            if (size.Width == 0)
                            {
                                size.Width = W;
                            }

                            //Scale up or down to the closest dimension
                            var sx = size.Width / W;
                            var sy = size.Height / H;

                            // Taking the smaller scale keeps the aspect ratio inside the box. For
                            // example, 800 by 400 pixels with a configured 200 by 0 sets the
                            // height to 400, giving sx 0.25 and sy 1, so the scale is 0.25 and the
                            // result is 200 by 100. The int cast drops any fractional part.
                            var newScale = Math.Min(sx, sy);

                            size = new Size((int)(W * newScale), (int)(H * newScale));
                        }
                    }
                }
            }

            item.Size = size;
            item.Location = location;
            item.DontPrint = DontPrint;

            itemList.Add(item);

            return size;
        }
    }
}
