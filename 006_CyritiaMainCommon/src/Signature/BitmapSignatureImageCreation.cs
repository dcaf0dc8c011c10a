/*
 * Renders a signature as a bitmap from one of three sources held by the base class. The sources
 * are stroke points parsed from SignatureString, raw image bytes in AttachmentData, or
 * AttachmentText written into a small canvas. GetImage picks the first source that is set and
 * dispatches to one private renderer. The stroke and text renderers paint on a white Skia canvas
 * and optionally draw a black frame. The attachment renderer decodes the bytes and only resizes
 * them.
 */
using System.IO;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Skia;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.Signature;


internal class BitmapSignatureImageCreation : SignatureImageCreatorBase, ISignatureImageCreation
{
    /// <summary>
    /// Order matters: a non-empty signature string wins even when attachment data or text is also
    /// set, and attachment data beats attachment text.
    /// </summary>
    public object GetImage(Size? targetSize, int margin, bool drawBorder)
    {
        if (!string.IsNullOrEmpty(SignatureString))
        {
            return GetSignatureImage(targetSize, margin, drawBorder);
        }

        if (AttachmentData != null)
        {
            return GetAttachmentDataImage(targetSize, margin, drawBorder);
        }

        if (!string.IsNullOrEmpty(AttachmentText))
        {
            return GetAttachmentTextImage(targetSize, margin, drawBorder);
        }

        // With no source set, the caller still gets a valid 1x1 image rather than null.
        return new SkiaBitmapExportContext(1, 1, 1f).Image;
    }


    private IImage GetSignatureImage(Size? targetSize, int margin, bool drawBorder)
    {
        // Without a target size, the bitmap is sized from GetSize plus a margin on each side, e.g.
        // X=10, Width=110, margin 5 gives a width of 110 - 10 + 10 = 110.
        if (!targetSize.HasValue)
        {
            var originalSize = GetSize();
            var width = originalSize.Width - originalSize.X + (2 * margin);
            var height = originalSize.Height - originalSize.Y + (2 * margin);
            targetSize = new Size(width, height);
        }

        // Points come back already fitted to the target size, and the margin is added to each
        // coordinate only when a line is drawn.
        var scaledPoints = GetScaledPoints(targetSize.Value, margin);

        var bitmapExportContext = new SkiaBitmapExportContext((int)targetSize.Value.Width, (int)targetSize.Value.Height, 1);
        var canvas = bitmapExportContext.Canvas;
        canvas.Antialias = true;
        canvas.FillColor = Colors.White;
        canvas.FillRectangle(0, 0, bitmapExportContext.Width, bitmapExportContext.Height);
        if (drawBorder)
        {
            canvas.StrokeColor = Colors.Black;
            canvas.DrawRectangle(0, 0, bitmapExportContext.Width - 1, bitmapExportContext.Height - 1);
        }

        // Point.Zero serves as "no previous point": a delimiter resets it, so the next point
        // begins a new stroke instead of being joined to the last one.
        var start = Point.Zero;
        foreach (var point in scaledPoints)
        {
            if (IsPointDelimiter(point))
            {
                start = Point.Zero;
                continue;
            }

            if (!start.IsEmpty)
            {
                try
                {
                    canvas.StrokeColor = Colors.Black;
                    canvas.DrawLine((float)start.X + margin, (float)start.Y + margin, (float)point.X + margin, (float)point.Y + margin);
                }
                catch
                {
                    // When a line fails to draw, start is not moved on, so the next segment is
                    // drawn from the earlier point.
                    continue;
                }
            }

            start = point;
        }

        return bitmapExportContext.Image;
    }

    private IImage GetAttachmentDataImage(Size? targetSize, int margin, bool drawBorder)
    {
        IImage sourceImage = null;
        using (var ms = new MemoryStream(AttachmentData))
        {
            // The bytes are decoded into an image while the stream is still open, and the image is
            // returned unchanged when no target size is asked for.
            sourceImage = ms.ToImage();
        }

        if (!targetSize.HasValue)
        {
            return sourceImage;
        }

        // Downsize shrinks the image to fit within the target width and height.
        return sourceImage.Downsize((float)targetSize.Value.Width, (float)targetSize.Value.Height);
    }

    private IImage GetAttachmentTextImage(Size? targetSize, int margin, bool drawBorder)
    {
        // The text image always uses a fixed 150x40 bitmap, whatever target size is passed in.
        var imageSize = new Size(150, 40);
        var bitmapExportContext = new SkiaBitmapExportContext((int)imageSize.Width, (int)imageSize.Height, 1);
        // The adjusted size bounds both the frame and the text rectangle, which is inset 5 pixels
        // from the top-left corner.
        targetSize = GetAdjustedTargetSize(targetSize, imageSize, margin);
        var rect = new Rect(new Point(5, 5), targetSize.Value);

        var canvas = bitmapExportContext.Canvas;
        canvas.Antialias = true;
        canvas.FillColor = Colors.White;
        canvas.FillRectangle(0, 0, bitmapExportContext.Width, bitmapExportContext.Height);
        if (drawBorder)
        {
            canvas.StrokeColor = Colors.Black;
            canvas.DrawRectangle(new Rect(0, 0, targetSize.Value.Width, targetSize.Value.Height));
        }
        else
        {
            // A white frame on the white fill leaves the image looking borderless.
            canvas.StrokeColor = Colors.White;
            canvas.DrawRectangle(new Rect(0, 0, targetSize.Value.Width, targetSize.Value.Height));
        }

        canvas.Font = new Font("Calibri");
        canvas.FontColor = Colors.Black;
        canvas.FontSize = 20;
        // The text is drawn in black 20-point Calibri, top-left aligned within the inset
        // rectangle.
        canvas.DrawString(AttachmentText, rect, HorizontalAlignment.Left, VerticalAlignment.Top);

        return bitmapExportContext.Image;
    }


}
