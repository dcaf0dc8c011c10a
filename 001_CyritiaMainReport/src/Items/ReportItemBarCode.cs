/*
 * Renders an item's Name as a barcode or QR bitmap. CreateBarCode first resolves the internet base
 * address into _internetBaseUri and then calls CreateBarCodeBitmapSource. That method converts the
 * item size to pixels, swapping width and height for 90 and 270 degree rotation, and scales linear
 * codes up. It then encodes the data and optionally draws the text in a band below the bars. QR
 * content is either the raw Name or a URL carrying Name encrypted with the default office's keys.
 * An empty Name or any exception leaves the result null.
 */
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Skia;
using Cyritia.Main.Utility;
using SkiaSharp;
using System;
using System.Globalization;
using Telerik.Windows.Documents.Media;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Report.Items
{
    public class ReportItemBarCode : ReportItem
    {
        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly ICache _cache;
        private readonly int _OFF_Id;
        public string Name { get; set; }
        public int Rotation { get; set; }
        public bool ShowText { get; set; }
        public bool ExcludeUri { get; set; }
        public string Symbology { get; set; }
        public string GS1code { get; set; }
        public string InternetBaseUri { get; set; }
        public string InternetDirectoryUri { get; set; }
        /// <summary>
        /// Put in front of GS1 data before Code 128 encoding; it never appears in the printed
        /// caption.
        /// </summary>
        private readonly char _fnc1 = Convert.ToChar(200);

        public ReportItemBarCode(ICyritiaLogger cyritiaLogger, ICache cache, int OFF_Id)
        {
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
            _OFF_Id = OFF_Id;
        }

        #region Private variables
        private string _internetBaseUri;

        /// <summary>
        /// Holds the output of the most recent render, and CreateBarCode returns it after each
        /// call.
        /// </summary>
        private IImage _barCodeBitmapSource = default;

        #endregion

        /// <summary>
        /// Paints a white w by h canvas and draws the barcode at its own size from the top-left
        /// corner.
        /// </summary>
        private static IImage AddBarcodeAndReturnImage(IImage image, int w, int h)
        {
            var context = new SkiaBitmapExportContext(w, h, 1f);
            var cv = context.Canvas;
            cv.FillColor = Colors.White;
            cv.FillRectangle(0f, 0f, w, h);
            cv.DrawImage(image, 0f, 0f, image.Width, image.Height);
            return context.Image;
        }

        /// <summary>
        /// Stretches the barcode into the top adjustedHeight rows (h - (h - adjustedHeight) equals
        /// adjustedHeight). The text is drawn centered and clipped in the band from adjustedHeight
        /// down to h, at the given font size.
        /// </summary>
        private static IImage AddTextAndReturnImage(IImage image, int w, int h, int adjustedHeight, float fontSize, string text)
        {
            var context = new SkiaBitmapExportContext(w, h, 1f);
            var cv = context.Canvas;
            cv.FillColor = Colors.White;
            cv.DrawImage(image, 0f, 0f, w, h - (h - adjustedHeight));
            cv.Antialias = true;
            cv.FontColor = Colors.Black;
            cv.FontSize = fontSize;
            cv.Font = new Font("Microsoft Sans Serif", 400, FontStyleType.Normal);
            var r = new Rect(0, adjustedHeight, w, (h - adjustedHeight));
            cv.DrawString(text, r, HorizontalAlignment.Center, VerticalAlignment.Top, TextFlow.ClipBounds);
            return context.Image;
        }

        /// <summary>
        /// Encrypts content with the default office's SYS_Guid string and OFF_Guid bytes and
        /// escapes the result for URL use. A slash is added to a non-empty dirUri. For example,
        /// base B, dir "a" and ext "Status/?data=" give "B/a/Status/?data=E", where E is the
        /// escaped ciphertext. An empty dir gives "B//Status/?data=E".
        /// </summary>
        public string GetUriForQR(string content, string baseUri, string dirUri, string extUri)
        {
            IOffice office = _cache.Offices.GetDefault();
            string encryptStringAES = System.Uri.EscapeDataString(Encryption.EncryptStringAES(content, office.SYS_Guid.ToString(), office.OFF_Guid.ToByteArray()));

            if (dirUri.Length > 0 && !dirUri.EndsWith('/'))
            {
                dirUri += "/";
            }
            string qrCode = $"{baseUri}/{dirUri}{extUri}{encryptStringAES}";
            return qrCode;
        }

        private void CreateBarCodeBitmapSource()
        {
            try
            {
                // With no data to encode, no image is built.
                if (string.IsNullOrEmpty(Name))
                {
                    _barCodeBitmapSource = null;
                    return;
                }

                // hIncrease starts at 10, is scaled below with the image, and is passed as the
                // caption font size.
                float hIncrease = 10;
                double contentFontSize = Unit.PointToDip(8);
                int printThermalBarcodeWidth = (int)Unit.MmToDip(Size.Width);
                int printThermalBarcodeHeight = (int)Unit.MmToDip(Size.Height);
                if (Rotation == 90 || Rotation == 270)
                {
                    printThermalBarcodeHeight = (int)Unit.MmToDip(Size.Width);
                    printThermalBarcodeWidth = (int)Unit.MmToDip(Size.Height);
                }
                int adjustedHeight = printThermalBarcodeHeight;
                // Only linear symbologies are scaled. A null Symbology throws here and ends in the
                // general catch, which leaves a null image.
                if (Symbology.ToLower(CultureInfo.InvariantCulture) != "qr" && Symbology.ToLower(CultureInfo.InvariantCulture) != "qrnew")
                {
                    // If the string of data to encode is only numbers or less,
                    // then use a width larger than 1 pixel betweeen bars is acceptable
                    // but it is better to use at least a 2 pixel width.
                    // Otherwise encode the 1 pixel bars and treat at least 2 bars a one allthough it gets wider and wider
                    if (Symbology == "" || Symbology.ToLower(CultureInfo.InvariantCulture) == "39e" || Symbology == "39")
                    {
                        // The multiplier is fixed to at least 2 times 1 pixel in width.
                        // A code-39 with 3 characters must be dividible by 38 (3x13+25=65)
                        // because of IMPACT IPN5502279E thermal paper printer 105mm x 15 mm at 300 dpi.
                        int m = 25 + 13 * Name.Length;
                        // Rounds the width up to the next multiple of m, and adds a full m when it
                        // is already a multiple. For example, width 256 with a 3-character Name
                        // gives m 64, new width 320 and multiplier 1.25. That is doubled to 2.5,
                        // so the width becomes 641, the height is scaled by 2.5 and hIncrease
                        // becomes 10×2.5−2.5 = 22.5.
                        int newPrintThermalBarcodeWidth = printThermalBarcodeWidth + m - printThermalBarcodeWidth % m;
                        double multiplier = (double)newPrintThermalBarcodeWidth / printThermalBarcodeWidth;
                        if (multiplier < 1.5)
                        {
                            multiplier *= 2;
                        }
                        printThermalBarcodeWidth = (int)(printThermalBarcodeWidth * multiplier) + 1;
                        printThermalBarcodeHeight = (int)(printThermalBarcodeHeight * multiplier);
                        contentFontSize *= multiplier;
                        adjustedHeight = (int)(adjustedHeight * multiplier);
                        hIncrease = (float)(hIncrease * multiplier);
                        hIncrease -= (float)multiplier;
                    }
                    else
                    {
                        // Here the caption size becomes 10×2−2 = 18.
                        int multiplier = 2; // each pixel of a 128 barcode with a fixed multiplier of 2
                        printThermalBarcodeWidth = printThermalBarcodeWidth * multiplier;
                        printThermalBarcodeHeight = printThermalBarcodeHeight * multiplier;
                        contentFontSize *= multiplier;
                        adjustedHeight *= multiplier;
                        hIncrease *= multiplier;
                        hIncrease -= multiplier;
                    }
                }

                if (ShowText)
                {
                    // Reserves 1.05 times the scaled font size at the bottom for the caption, so
                    // the bars get that much less height.
                    adjustedHeight -= (int)(contentFontSize * 1.05);
                }

                if (Symbology.ToLower(CultureInfo.InvariantCulture) == "qr" || Symbology.ToLower(CultureInfo.InvariantCulture) == "qrnew")
                {
                    string baseUri = _internetBaseUri;
                    string dirUri = InternetDirectoryUri.Trim('/');
                    // Status/?data=
                    string extUri = @"Status/?data=";

                    // ExcludeUri puts Name in the QR code as it is. Otherwise Name is encrypted
                    // into a status URL built from the resolved base and trimmed directory.
                    string qrCode = ExcludeUri == true ? Name : GetUriForQR(Name, baseUri, dirUri, extUri);

                    using (QRCoder.QRCodeGenerator qrGenerator = new())
                    {
                        QRCoder.QRCodeData qrCodeData = qrGenerator.CreateQrCode(qrCode, QRCoder.QRCodeGenerator.ECCLevel.Q);
                        QRCoder.PngByteQRCode qrCodeImage = new(qrCodeData);
                        // The QR code is rendered at 20 pixels per module with error correction
                        // level Q. The sizes computed above are not applied, and no caption is
                        // drawn, because the method returns before the caption step.
                        byte[] qrCodeAsPngByteArr = qrCodeImage.GetGraphic(20, true);
                        _barCodeBitmapSource = Microsoft.Maui.Graphics.ImageLoadingServiceExtensions.FromBytes(new SkiaImageLoadingService(), qrCodeAsPngByteArr);
                    }
                    return;
                }
                else if (Symbology == "128" || Symbology.ToLower(CultureInfo.InvariantCulture) == "gs1" || !string.IsNullOrEmpty(GS1code))
                {
                    // A non-empty GS1code selects this Code 128 branch whatever Symbology says.
                    // The encoded string gets _fnc1 and the code in front, and the caption shows
                    // "(code) Name".
                    bool isGS1 = !string.IsNullOrEmpty(GS1code);
                    string s = isGS1 ? $"{_fnc1}{GS1code}{Name}" : Name;
                    string gs = isGS1 ? $"({GS1code}) {Name}" : Name;

                    using (BarcodeStandard.Barcode barcodeGenerator = new BarcodeStandard.Barcode() { IncludeLabel = false })
                    {
                        using (var image = barcodeGenerator.Encode(BarcodeStandard.Type.Code128, s, printThermalBarcodeWidth, adjustedHeight))
                        {
                            using (IImage img = image.ToSkiaImage())
                            {
                                // Without text the image is width by adjustedHeight. With text it
                                // keeps the full height and draws the caption under the bars.
                                _barCodeBitmapSource = ShowText
                                    ? AddTextAndReturnImage(img, printThermalBarcodeWidth, printThermalBarcodeHeight, adjustedHeight, hIncrease, gs)
                                    : AddBarcodeAndReturnImage(img, printThermalBarcodeWidth, adjustedHeight);
                            };
                        };
                    }
                }
                else if (Symbology == "39")
                {
                    // Reached only for exactly "39"; other casings fall through to the extended
                    // branch.
                    using (BarcodeStandard.Barcode barcodeGenerator = new BarcodeStandard.Barcode() { IncludeLabel = false })
                    {
                        using (var image = barcodeGenerator.Encode(BarcodeStandard.Type.Code39, Name, printThermalBarcodeWidth, adjustedHeight))
                        {
                            using (IImage img = image.ToSkiaImage())
                            {
                                _barCodeBitmapSource = ShowText
                                    ? AddTextAndReturnImage(img, printThermalBarcodeWidth, printThermalBarcodeHeight, adjustedHeight, hIncrease, Name)
                                    : AddBarcodeAndReturnImage(img, printThermalBarcodeWidth, adjustedHeight);
                            };
                        }
                    }
                }
                else // "39e"
                {
                    // Every remaining symbology, including empty and unrecognized values, is
                    // encoded as extended Code 39.
                    using (BarcodeStandard.Barcode barcodeGenerator = new BarcodeStandard.Barcode() { IncludeLabel = false })
                    {
                        using (var image = barcodeGenerator.Encode(BarcodeStandard.Type.Code39Extended, Name, printThermalBarcodeWidth, adjustedHeight)) 
                        {
                            using (IImage img = image.ToSkiaImage())
                            {
                                _barCodeBitmapSource = ShowText
                                    ? AddTextAndReturnImage(img, printThermalBarcodeWidth, printThermalBarcodeHeight, adjustedHeight, hIncrease, Name)
                                    : AddBarcodeAndReturnImage(img, printThermalBarcodeWidth, adjustedHeight);
                            };
                        }
                    }
                }
            }
            catch (ArgumentException ex)
            {
                // Encoder argument errors are only written to the console, while other exceptions
                // go to the logger. Both leave a null image.
                Console.WriteLine("ReportItemBarCode.CreateBarCodeBitmapSource:" + ex.Message);
                _barCodeBitmapSource = null;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                _barCodeBitmapSource = null;
            }
        }

        public IImage CreateBarCode()
        {
            // Uses the item's own base address when set, and otherwise the office's URL, with
            // trailing slashes trimmed. The office lookup runs for every symbology, not just QR.
            _internetBaseUri = (string.IsNullOrEmpty(InternetBaseUri) ? _cache.Offices.GetSingle(_OFF_Id).OFF_InternetBaseUrl : InternetBaseUri).TrimEnd('/');
            CreateBarCodeBitmapSource();
            return _barCodeBitmapSource;
        }
    }
}
