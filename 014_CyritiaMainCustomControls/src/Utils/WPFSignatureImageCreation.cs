/*
 * Renders stored signature data as a WPF DrawingImage for the ISignatureImageCreation interface.
 * GetImage picks one of three renderings by priority: pen strokes from the signature string, then
 * attachment bytes decoded as a bitmap, then attachment text drawn on a white box. Stroke points
 * come from the base class, already scaled to the target size, and delimiter points split them
 * into separate strokes. The get/set methods only expose the base-class state that drives this
 * choice.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Media;
using Cyritia.Main.Common;
using Cyritia.Main.Common.Signature;
using Cyritia.Main.Utility;
using Point = Microsoft.Maui.Graphics.Point;
using Size = Microsoft.Maui.Graphics.Size;
using Brushes = System.Windows.Media.Brushes;
using Pen = System.Windows.Media.Pen;

namespace Cyritia.Main.CustomControls.Utils {
    public class WPFSignatureImageCreation: SignatureImageCreatorBase, ISignatureImageCreation {
        public object GetImage(Size? targetSize, int margin, bool drawBorder) {
            return GetWPFImage(targetSize, margin, drawBorder);
        }

        /// <summary>
        /// A non-empty SignatureString wins even when attachment data or text is also set, and null
        /// is returned when all three are empty.
        /// </summary>
        private DrawingImage GetWPFImage(Size? targetSize, int margin, bool drawBorder) {
            if (!string.IsNullOrEmpty(SignatureString)) {
                return GetWPFSignatureImage(targetSize, margin, drawBorder);
            } else if (AttachmentData != null) {
                return GetWPFAttachmentDataImage(targetSize, margin, drawBorder);
            } else if (!string.IsNullOrEmpty(AttachmentText)) {
                return GetWPFAttachmentTextImage(targetSize, margin, drawBorder);
            }
            return null;
        }

        private DrawingImage GetWPFSignatureImage(Size? targetSize, int margin, bool drawBorder) {
            var lineWidth = 1;
            var lastP = new Point();
            // width and height
            targetSize = GetAdjustedTargetSize(targetSize, new Size(10, 10), margin);

            var scaledPoints = GetScaledPoints(targetSize.Value, margin);

            var borderGeometry = new GeometryGroup();

            // The rectangle spans the whole target size, margin included, so it serves as both the
            // white background and the optional border.
            var rectangleGeometry = new RectangleGeometry(new Rect(0, 0, targetSize.Value.Width, targetSize.Value.Height));
            borderGeometry.Children.Add(rectangleGeometry);

            var lineGeometries = new GeometryGroup();

            // A default point marks "no previous point", so the next real point starts a new
            // stroke instead of joining the last one.
            lastP = default;
            foreach (var p in scaledPoints) {
                // For the points A, B, delimiter, C, D this produces the lines A-B and C-D but no
                // line B-C.
                if (IsPointDelimiter(p)) {
                    lastP = default;
                } else {
                    if (!lastP.IsEmpty) {
                        // Adding the margin to both ends shifts every stroke inward from the edge
                        // of the rectangle.
                        var lineGeometry = new LineGeometry(new System.Windows.Point(lastP.X + margin, lastP.Y + margin),
                            new System.Windows.Point(p.X + margin, p.Y + margin));
                        lineGeometries.Children.Add(lineGeometry);
                    }
                    lastP = p;
                }
            }

            var borderDrawing = new GeometryDrawing {
                Brush = Brushes.White,
            };
            // Without a pen the rectangle still paints the white fill, just with no outline.
            if (drawBorder) {
                borderDrawing.Pen = new Pen(Brushes.Black, lineWidth);
            }
            borderDrawing.Geometry = borderGeometry;

            var lineDrawing = new GeometryDrawing {
                Pen = new Pen(Brushes.Black, lineWidth),
                Geometry = lineGeometries
            };

            // The background is listed first so the strokes are painted on top of it.
            var drawingGroup = new DrawingGroup {
                Children = {
                    borderDrawing,
                    lineDrawing
                }
            };
            var dg = new DrawingImage(drawingGroup);
            // Freezing makes the image immutable, which lets WPF use it from threads other than
            // the one that built it.
            dg.Freeze();
            return dg;
        }

        private DrawingImage GetWPFAttachmentDataImage(Size? targetSize, int margin, bool drawBorder) {
            try {
                var bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
                // StreamSource must be set between BeginInit and EndInit. EndInit decodes the
                // bytes, and an unsupported format throws the NotSupportedException caught below.
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = new MemoryStream(AttachmentData);
                bitmapImage.EndInit();
                bitmapImage.Freeze();
                // The image is placed at the bitmap's own width and height.
                var imageDrawing = new ImageDrawing(bitmapImage, new Rect(0, 0, bitmapImage.Width, bitmapImage.Height));
                imageDrawing.Freeze();
                var dg = new DrawingImage(imageDrawing);
                dg.Freeze();
                return dg;
            } catch (NotSupportedException e) {
                // Undecodable bytes are logged as a warning and yield null, which GetImage then
                // returns.
                CyritiaLoggerCommon.Default?.LogWarning(e, "GetWPFAttachmentDataImage: File was not an image.");
                return null;
            }
        }

        private DrawingImage GetWPFAttachmentTextImage(Size? targetSize, int margin, bool drawBorder) {
            // 150 by 40 is passed as the fallback size for the text box.
            targetSize = GetAdjustedTargetSize(targetSize, new Size(150, 40), margin);
            var dg = new DrawingGroup();
            // Nothing drawn through the context reaches the group until Close is called.
            var dc = dg.Open();
            if (drawBorder) {
                dc.DrawRectangle(Brushes.White, new Pen(Brushes.Black, 1), new Rect(0, 0, targetSize.Value.Width, targetSize.Value.Height));
            } else {
                dc.DrawRectangle(Brushes.White, null, new Rect(0, 0, targetSize.Value.Width, targetSize.Value.Height));
            }
            // The text uses a fixed 20-unit Calibri font at 1.25 pixels per DIP and starts at
            // offset 5,5, whatever the target size is.
            var formattedText = new FormattedText(AttachmentText, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Calibri"), 20, Brushes.Black, 1.25);
            dc.DrawText(formattedText, new System.Windows.Point(5, 5));
            dc.Close();
            return new DrawingImage(dg);
        }

        public string GetSignatureString() {
            return SignatureString;
        }

        /// <summary>
        /// Setting a non-empty value here makes GetImage render strokes even if attachment data is
        /// also present.
        /// </summary>
        public void SetSignatureString(string value) {
            SignatureString = value;
        }

        public string GetAttachmentText() {
            return AttachmentText;
        }

        public void SetAttachmentText(string value) {
            AttachmentText = value;
        }

        public byte[] GetAttachmentData() {
            return AttachmentData;
        }

        public void SetAttachmentData(byte[] value) {
            AttachmentData = value;
        }

        public string GetAttachmentFileName() {
            return AttachmentFileName;
        }

        public void SetAttachmentFileName(string value) {
            AttachmentFileName = value;
        }
    }
}
