using Microsoft.Maui.Graphics;

using Point = Microsoft.Maui.Graphics.Point;

namespace Cyritia.Main.Common.Signature;

/// <summary>
/// Keeps a signature both as its stored string and as a point list. Setting either one regenerates
/// the other.
/// </summary>
public class SignatureImageCreatorBase
{

    #region Private Fields and Basic Properties

    private string _signatureString;

    public string SignatureString
    {
        get { return _signatureString; }
        set
        {
            _signatureString = value;
            // Parsing here keeps the point list in step with the string. A null, empty or
            // odd-length string leaves the list empty.
            _signaturePoints = CreateSignaturePoints(_signatureString);
        }
    }

    public string AttachmentText { get; set; }

    public byte[] AttachmentData { get; set; }

    public string AttachmentFileName { get; set; }

    /// <summary>
    /// Writes "x,y,x,y" with no trailing comma, which is the format CreateSignaturePoints reads
    /// back.
    /// </summary>
    private string CreateSignatureString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();

        foreach (Point p in this.SignaturePoints)
        {
            sb.Append(p.X).Append(',').Append(p.Y).Append(',');
        }

        string str = sb.ToString();

        if (str.Length > 0)
        {
            // remove trailing comma
            str = str.Substring(0, str.Length - 1);
        }

        return str;
    }

    private static List<Point> CreateSignaturePoints(string str)
    {
        List<Point> newPoints = new List<Point>();

        if (string.IsNullOrEmpty(str))
        {
            return newPoints;
        }

        string[] tokens = str.Split(',');

        // An odd token count rejects the whole string. A pair that fails to parse is dropped on
        // its own and the other pairs are kept.
        if (tokens.Length % 2 != 0)
        {
            return newPoints;
        }

        for (int i = 0; i < tokens.Length; i += 2)
        {
            int x;
            int y;

            if (Int32.TryParse(tokens[i], out x)
                && Int32.TryParse(tokens[i + 1], out y))
            {
                newPoints.Add(new Point(x, y));
            }
        }

        return newPoints;
    }

    #endregion

    #region Calculated Properties

    public Size GetAdjustedTargetSize(Size? targetSize, Size minumumSize, int margin)
    {
        if (!targetSize.HasValue)
        {
            // if no target size was supplied then calculate the minimum size needed to fit
            // the signature within the margins
            Rect r = GetSize();
            // r.Width and r.Height hold the largest X and Y, so the extent is Width minus X. For
            // example, points from (10,20) to (50,80) with a margin of 5 need 50 by 70.
            double width = Math.Max(minumumSize.Width, r.Width - r.X + (2 * margin));
            double height = Math.Max(minumumSize.Height, r.Height - r.Y + (2 * margin));
            targetSize = new Size(width, height);
        }

        return targetSize.Value;
    }

    public static bool IsPointDelimiter(Point p)
    {
        return (p.X == -1 || p.Y == -1);
    }

    /// <summary>
    /// The result holds the top-left corner in X and Y, but the largest X and Y in Width and Height
    /// rather than a true size. Pen-up points are skipped, and with no points every field stays
    /// zero.
    /// </summary>
    public Rect GetSize()
    {
        Rect r = new Rect(0.0, 0.0, 0.0, 0.0);
        bool firstPoint = true;

        foreach (Point p in this.SignaturePoints)
        {
            // an x or a y coordinate of -1 is used to as a delimiter to indicate 
            // that the pen was raised.
            // we don't want to include this in our calculation of the bounding rectangle
            if (p.X != -1 && p.Y != -1)
            {
                if (firstPoint)
                {
                    r.X = p.X;
                    r.Y = p.Y;
                    firstPoint = false;
                }
                else
                {
                    r.X = Math.Min(r.X, p.X);
                    r.Y = Math.Min(r.Y, p.Y);
                }

                r.Width = Math.Max(r.Width, p.X);
                r.Height = Math.Max(r.Height, p.Y);
            }
        }

        return r;
    }

    #endregion

    private List<Point> _signaturePoints = new List<Point>();

    private List<Point> SignaturePoints
    {
        get { return _signaturePoints; }
        set
        {
            _signaturePoints = value;
            _signatureString = CreateSignatureString();
        }
    }

    #region Image Creation

    public List<Point> GetScaledPoints(Size s, int margin)
    {
        // we want to scale the points so that they fill the whole panel
        // the stored points don't have an origin of 0,0 though
        List<Point> newList = new List<Point>();

        Rect r = GetSize();

        double signatureWidth = (r.Width - r.X);
        double signatureHeight = (r.Height - r.Y);

        // This is never below 1, so margins wider than the target still give a positive area.
        double areaWidth = Math.Max(1, s.Width - (2 * margin));
        double areaHeight = Math.Max(1, s.Height - (2 * margin));

        // calculate a uniform scale factor that preserves the aspect ratio
        // we want to include the margins in the scaling too
        double scaleFactor = Math.Min(
            areaWidth / (float)signatureWidth,
            areaHeight / (float)signatureHeight);

        // a signature with no extent on either axis has nothing to stretch, so keep it unscaled
        if (double.IsInfinity(scaleFactor))
        {
            scaleFactor = 1;
        }

        // calculate how much we have scaling the width and height 
        // so we can center the signature horizontally and/or vertically
        int xpad = Math.Max(0, (int)(areaWidth - (signatureWidth * scaleFactor)) / 2);
        // Half the unused space on each axis centres the signature. For an area of 200x100 and a
        // signature of 40x60, the scale is 5/3, xpad is (int)133.3/2 = 66 and ypad is 0.
        int ypad = Math.Max(0, (int)(areaHeight - (signatureHeight * scaleFactor)) / 2);

        // Each point is moved so the top-left of the bounds sits at (xpad, ypad), then truncated
        // to whole pixels.
        foreach (Point p in this.SignaturePoints)
        {
            // preserve out breaks in the signature (e.g pen up/pen down)
            if (p.X == -1 && p.Y == -1)
            {
                // Only a point with both coordinates equal to -1 is copied unscaled. A point with
                // a single -1 is scaled like any other.
                newList.Add(p);
                continue;
            }

            // first scale
            int x = xpad + (int)((p.X - r.X) * scaleFactor);
            int y = ypad + (int)((p.Y - r.Y) * scaleFactor);

            newList.Add(new Point(x, y));
        }

        return newList;
    }

    #endregion
}
