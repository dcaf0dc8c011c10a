/*
 * Static helpers that connect Magick.NET, SkiaSharp and MAUI graphics. They load byte arrays,
 * streams and files into MagickMauiImage, read an image's pixel density, turn bytes SkiaSharp
 * cannot decode into PNG, parse color strings, measure text and shrink images to a printed size at
 * a target DPI. Text measurement uses a thread-safe typeface cache keyed by font name, style and
 * weight; GetTypeface fills it lazily and nothing here removes entries. ShrinkImage builds on
 * ToImage and the MagickMauiImage Downsize and Save pair, and returns an ImageData that owns the
 * resulting image.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using ImageMagick;
using Microsoft.Maui.Graphics.Skia;
using Cyritia.Drawing;
using Microsoft.Maui.Graphics;
using SkiaSharp;
using FontStyleType = Microsoft.Maui.Graphics.FontStyleType;


namespace Cyritia.Main.Utility;

public static class GraphicsExtensions
{

	/// <summary>
	/// Typefaces keyed by the string GetTypeface builds, so each font, style and weight combination
	/// is created once and then shared across threads.
	/// </summary>
	private static readonly ConcurrentDictionary<string, SKTypeface> _typefaceCache = new();
	/// <summary>
	/// Every FontStyleType value is mapped to its name once at type load, so building a cache key
	/// does not call Enum.ToString on every measurement.
	/// </summary>
	private static readonly ConcurrentDictionary<FontStyleType, string> _fontStyleTypeCache = new(Enum
	 .GetValues(typeof(FontStyleType))
	 .Cast<FontStyleType>()
	 .ToDictionary(e => e, e => e.ToString()));
    /// <summary>
    /// Divisor used by ShrinkImage to turn millimetre sizes into inches, e.g. 50.8 mm / 25.4 = 2
    /// inches.
    /// </summary>
    public const float MmPerInch = 25.4f;
    /// <summary>
    /// Divisor Measure applies to pixel sizes for the Millimeter unit, e.g. 254 / 2.54 = 100.
    /// </summary>
    public const float PixelsPerCm = 2.54f;
    public const float MmPerCm = 10.0f;
    /// <summary>
    /// Lets a Magick density be returned as a plain (x, y) pair without exposing the Magick type to
    /// callers.
    /// </summary>
    public static (double, double) ToTuple(this Density dpi) => (dpi.X, dpi.Y);

    /// <summary>
    /// Returns horizontal and vertical pixels per inch. A MagickMauiImage is read in place; any
    /// other IImage is first encoded to JPEG and loaded into a temporary MagickImage, which is
    /// disposed in the finally block.
    /// </summary>
    public static (double, double) GetPpi(this IImage image)
    {
        MagickImage magickImage;
        MagickImage? ownedImage = null;
        // A MagickMauiImage already wraps a MagickImage, so only foreign images need the encode
        // and reload round trip.
        if (image is not MagickMauiImage mm)
        {
            // Quality 0.2 keeps the temporary encoding small; only density metadata is read from
            // it, not pixel detail.
            ownedImage = new MagickImage(image.AsBytes(ImageFormat.Jpeg, 0.2f));
            magickImage = ownedImage;
        }
        else
        {
            magickImage = mm.SourceImage;
        }
        try
        {
            // A zero on either axis means the file carried no density, so 96 is assumed for both
            // axes rather than returning a zero DPI.
            if (magickImage.Density.X == 0.0 || magickImage.Density.Y == 0.0)
            {
                // For a MagickMauiImage this writes the default onto its SourceImage, so the
                // change persists on the caller's image.
                magickImage.Density = new Density(96);
            }

            // ChangeUnits normalises densities stored in other units (such as pixels per
            // centimetre) to pixels per inch before the pair is returned.
            return magickImage.Density.ChangeUnits(DensityUnit.PixelsPerInch).ToTuple();
        }
        finally
        {
            // Only the temporary image is disposed; a wrapped SourceImage stays owned by its
            // MagickMauiImage.
            ownedImage?.Dispose();
        }
    }

    /// <summary>
    /// Copies the Skia image into a new SKBitmap and wraps it as a MAUI SkiaImage.
    /// </summary>
    public static IImage ToSkiaImage(this SKImage image)
	{
		return new SkiaImage(SKBitmap.FromImage(image));
	}

	/// <summary>
	/// A null hint leaves the format as Unknown, so ImageMagick detects it from the bytes.
	/// </summary>
	public static IImage ToImage(this byte[] bytes, ImageFormat? formatHint = null)
	{
		return new MagickMauiImage(bytes, formatHint);
	}

	/// <summary>
	/// The MagickMauiImage constructor rewinds the stream to position 0, so the stream must be
	/// seekable.
	/// </summary>
	public static IImage ToImage(this Stream stream, ImageFormat? streamFormat = null)
	{
		return new MagickMauiImage(stream, streamFormat);
	}

	/// <summary>
	/// The image is decoded completely inside ToImage, so the file stream can be closed when this
	/// method returns.
	/// </summary>
	public static IImage LoadImage(this string path, ImageFormat formatHint = ImageFormat.Png)
	{
		// The format is passed as null, so ImageMagick detects it from the file contents.
		using var stream = File.OpenRead(path);
		return stream.ToImage();
	}

	/// <summary>
	/// Returns the input unchanged when SkiaSharp can decode it; otherwise ImageMagick re-encodes
	/// it and the PNG bytes are returned.
	/// </summary>
	public static byte[] EnsureSupportedImageFormat(this byte[] bytes)
	{
		try
		{
			// Decode returns null for unsupported data, and some inputs throw instead; the catch
			// below treats both cases the same way.
			using var bitmap = SKBitmap.Decode(bytes);
			if (bitmap is not null)
			{
				return bytes;
			}
		}
		catch
		{
			// ignored
		}

		// Reached on a null decode or an exception; Save defaults to PNG at quality 1, which maps
		// to Magick quality 100.
		using var stream = new MemoryStream();

		using var imageStream = new MagickMauiImage(bytes);
		imageStream.Save(stream);
		return stream.ToArray();
	}

	/// <summary>
	/// Treats null and fully transparent black (all four channels zero) as empty. A transparent
	/// color with any nonzero RGB channel is not empty.
	/// </summary>
	public static bool IsEmpty(this Color color)
	{
		if (color is null)
		{
			return true;
		}
		return (color.Alpha == 0) && (color.Red == 0) && (color.Green == 0) && (color.Blue == 0);
	}

    /// <summary>
    /// Parses a CSS color name or a hex string, falling back to black on null, empty, unparseable
    /// or throwing input.
    /// </summary>
    public static Color ToColor(this string name)
    {
        try
        {
            // This guard also keeps ColorFromName from calling ToLower on null.
            if (string.IsNullOrEmpty(name))
            {
                return Microsoft.Maui.Graphics.Colors.Black;
            }

            // ColorFromName uses Transparent as its "not a known name" result. For example, "Red"
            // matches here, while "#FF0000" falls through to FromArgb.
            var result = name.ColorFromName();
            // The literal name "transparent" is not in the table, so it also goes to FromArgb.
            return result != Microsoft.Maui.Graphics.Colors.Transparent
                ? result
                : Color.FromArgb(name) ?? Microsoft.Maui.Graphics.Colors.Black;
        }
        catch (Exception)
        {
            // ignored
        }

        return Microsoft.Maui.Graphics.Colors.Black;
    }

    /// <summary>
    /// Case-insensitive lookup of the CSS named colors; any unknown name returns Transparent, which
    /// ToColor treats as a miss.
    /// </summary>
    public static Color ColorFromName(this string name)
    {
        return name.ToLower() switch
        {
            "aliceblue" => Microsoft.Maui.Graphics.Colors.AliceBlue,
            "antiquewhite" => Microsoft.Maui.Graphics.Colors.AntiqueWhite,
            "aqua" => Microsoft.Maui.Graphics.Colors.Aqua,
            "aquamarine" => Microsoft.Maui.Graphics.Colors.Aquamarine,
            "azure" => Microsoft.Maui.Graphics.Colors.Azure,
            "beige" => Microsoft.Maui.Graphics.Colors.Beige,
            "bisque" => Microsoft.Maui.Graphics.Colors.Bisque,
            "black" => Microsoft.Maui.Graphics.Colors.Black,
            "blanchedalmond" => Microsoft.Maui.Graphics.Colors.BlanchedAlmond,
            "blue" => Microsoft.Maui.Graphics.Colors.Blue,
            "blueviolet" => Microsoft.Maui.Graphics.Colors.BlueViolet,
            "brown" => Microsoft.Maui.Graphics.Colors.Brown,
            "burlywood" => Microsoft.Maui.Graphics.Colors.BurlyWood,
            "cadetblue" => Microsoft.Maui.Graphics.Colors.CadetBlue,
            "chartreuse" => Microsoft.Maui.Graphics.Colors.Chartreuse,
            "chocolate" => Microsoft.Maui.Graphics.Colors.Chocolate,
            "coral" => Microsoft.Maui.Graphics.Colors.Coral,
            "cornflowerblue" => Microsoft.Maui.Graphics.Colors.CornflowerBlue,
            "cornsilk" => Microsoft.Maui.Graphics.Colors.Cornsilk,
            "crimson" => Microsoft.Maui.Graphics.Colors.Crimson,
            "cyan" => Microsoft.Maui.Graphics.Colors.Cyan,
            "darkblue" => Microsoft.Maui.Graphics.Colors.DarkBlue,
            "darkcyan" => Microsoft.Maui.Graphics.Colors.DarkCyan,
            "darkgoldenrod" => Microsoft.Maui.Graphics.Colors.DarkGoldenrod,
            "darkgray" => Microsoft.Maui.Graphics.Colors.DarkGray,
            "darkgreen" => Microsoft.Maui.Graphics.Colors.DarkGreen,
            "darkkhaki" => Microsoft.Maui.Graphics.Colors.DarkKhaki,
            "darkmagenta" => Microsoft.Maui.Graphics.Colors.DarkMagenta,
            "darkolivegreen" => Microsoft.Maui.Graphics.Colors.DarkOliveGreen,
            "darkorange" => Microsoft.Maui.Graphics.Colors.DarkOrange,
            "darkorchid" => Microsoft.Maui.Graphics.Colors.DarkOrchid,
            "darkred" => Microsoft.Maui.Graphics.Colors.DarkRed,
            "darksalmon" => Microsoft.Maui.Graphics.Colors.DarkSalmon,
            "darkseagreen" => Microsoft.Maui.Graphics.Colors.DarkSeaGreen,
            "darkslateblue" => Microsoft.Maui.Graphics.Colors.DarkSlateBlue,
            "darkslategray" => Microsoft.Maui.Graphics.Colors.DarkSlateGray,
            "darkturquoise" => Microsoft.Maui.Graphics.Colors.DarkTurquoise,
            "darkviolet" => Microsoft.Maui.Graphics.Colors.DarkViolet,
            "deeppink" => Microsoft.Maui.Graphics.Colors.DeepPink,
            "deepskyblue" => Microsoft.Maui.Graphics.Colors.DeepSkyBlue,
            "dimgray" => Microsoft.Maui.Graphics.Colors.DimGray,
            "dodgerblue" => Microsoft.Maui.Graphics.Colors.DodgerBlue,
            "firebrick" => Microsoft.Maui.Graphics.Colors.Firebrick,
            "floralwhite" => Microsoft.Maui.Graphics.Colors.FloralWhite,
            "forestgreen" => Microsoft.Maui.Graphics.Colors.ForestGreen,
            "fuchsia" => Microsoft.Maui.Graphics.Colors.Fuchsia,
            "gainsboro" => Microsoft.Maui.Graphics.Colors.Gainsboro,
            "ghostwhite" => Microsoft.Maui.Graphics.Colors.GhostWhite,
            "gold" => Microsoft.Maui.Graphics.Colors.Gold,
            "goldenrod" => Microsoft.Maui.Graphics.Colors.Goldenrod,
            "gray" => Microsoft.Maui.Graphics.Colors.Gray,
            "green" => Microsoft.Maui.Graphics.Colors.Green,
            "greenyellow" => Microsoft.Maui.Graphics.Colors.GreenYellow,
            "honeydew" => Microsoft.Maui.Graphics.Colors.Honeydew,
            "hotpink" => Microsoft.Maui.Graphics.Colors.HotPink,
            "indianred" => Microsoft.Maui.Graphics.Colors.IndianRed,
            "indigo" => Microsoft.Maui.Graphics.Colors.Indigo,
            "ivory" => Microsoft.Maui.Graphics.Colors.Ivory,
            "khaki" => Microsoft.Maui.Graphics.Colors.Khaki,
            "lavender" => Microsoft.Maui.Graphics.Colors.Lavender,
            "lavenderblush" => Microsoft.Maui.Graphics.Colors.LavenderBlush,
            "lawngreen" => Microsoft.Maui.Graphics.Colors.LawnGreen,
            "lemonchiffon" => Microsoft.Maui.Graphics.Colors.LemonChiffon,
            "lightblue" => Microsoft.Maui.Graphics.Colors.LightBlue,
            "lightcoral" => Microsoft.Maui.Graphics.Colors.LightCoral,
            "lightcyan" => Microsoft.Maui.Graphics.Colors.LightCyan,
            "lightgoldenrodyellow" => Microsoft.Maui.Graphics.Colors.LightGoldenrodYellow,
            "lightgray" => Microsoft.Maui.Graphics.Colors.LightGray,
            "lightgreen" => Microsoft.Maui.Graphics.Colors.LightGreen,
            "lightpink" => Microsoft.Maui.Graphics.Colors.LightPink,
            "lightsalmon" => Microsoft.Maui.Graphics.Colors.LightSalmon,
            "lightseagreen" => Microsoft.Maui.Graphics.Colors.LightSeaGreen,
            "lightskyblue" => Microsoft.Maui.Graphics.Colors.LightSkyBlue,
            "lightslategray" => Microsoft.Maui.Graphics.Colors.LightSlateGray,
            "lightsteelblue" => Microsoft.Maui.Graphics.Colors.LightSteelBlue,
            "lightyellow" => Microsoft.Maui.Graphics.Colors.LightYellow,
            "lime" => Microsoft.Maui.Graphics.Colors.Lime,
            "limegreen" => Microsoft.Maui.Graphics.Colors.LimeGreen,
            "linen" => Microsoft.Maui.Graphics.Colors.Linen,
            "magenta" => Microsoft.Maui.Graphics.Colors.Magenta,
            "maroon" => Microsoft.Maui.Graphics.Colors.Maroon,
            "mediumaquamarine" => Microsoft.Maui.Graphics.Colors.MediumAquamarine,
            "mediumblue" => Microsoft.Maui.Graphics.Colors.MediumBlue,
            "mediumorchid" => Microsoft.Maui.Graphics.Colors.MediumOrchid,
            "mediumpurple" => Microsoft.Maui.Graphics.Colors.MediumPurple,
            "mediumseagreen" => Microsoft.Maui.Graphics.Colors.MediumSeaGreen,
            "mediumslateblue" => Microsoft.Maui.Graphics.Colors.MediumSlateBlue,
            "mediumspringgreen" => Microsoft.Maui.Graphics.Colors.MediumSpringGreen,
            "mediumturquoise" => Microsoft.Maui.Graphics.Colors.MediumTurquoise,
            "mediumvioletred" => Microsoft.Maui.Graphics.Colors.MediumVioletRed,
            "midnightblue" => Microsoft.Maui.Graphics.Colors.MidnightBlue,
            "mintcream" => Microsoft.Maui.Graphics.Colors.MintCream,
            "mistyrose" => Microsoft.Maui.Graphics.Colors.MistyRose,
            "moccasin" => Microsoft.Maui.Graphics.Colors.Moccasin,
            "navajowhite" => Microsoft.Maui.Graphics.Colors.NavajoWhite,
            "navy" => Microsoft.Maui.Graphics.Colors.Navy,
            "oldlace" => Microsoft.Maui.Graphics.Colors.OldLace,
            "olive" => Microsoft.Maui.Graphics.Colors.Olive,
            "olivedrab" => Microsoft.Maui.Graphics.Colors.OliveDrab,
            "orange" => Microsoft.Maui.Graphics.Colors.Orange,
            "orangered" => Microsoft.Maui.Graphics.Colors.OrangeRed,
            "orchid" => Microsoft.Maui.Graphics.Colors.Orchid,
            "palegoldenrod" => Microsoft.Maui.Graphics.Colors.PaleGoldenrod,
            "palegreen" => Microsoft.Maui.Graphics.Colors.PaleGreen,
            "paleturquoise" => Microsoft.Maui.Graphics.Colors.PaleTurquoise,
            "palevioletred" => Microsoft.Maui.Graphics.Colors.PaleVioletRed,
            "papayawhip" => Microsoft.Maui.Graphics.Colors.PapayaWhip,
            "peachpuff" => Microsoft.Maui.Graphics.Colors.PeachPuff,
            "peru" => Microsoft.Maui.Graphics.Colors.Peru,
            "pink" => Microsoft.Maui.Graphics.Colors.Pink,
            "plum" => Microsoft.Maui.Graphics.Colors.Plum,
            "powderblue" => Microsoft.Maui.Graphics.Colors.PowderBlue,
            "purple" => Microsoft.Maui.Graphics.Colors.Purple,
            "red" => Microsoft.Maui.Graphics.Colors.Red,
            "rosybrown" => Microsoft.Maui.Graphics.Colors.RosyBrown,
            "royalblue" => Microsoft.Maui.Graphics.Colors.RoyalBlue,
            "saddlebrown" => Microsoft.Maui.Graphics.Colors.SaddleBrown,
            "salmon" => Microsoft.Maui.Graphics.Colors.Salmon,
            "sandybrown" => Microsoft.Maui.Graphics.Colors.SandyBrown,
            "seagreen" => Microsoft.Maui.Graphics.Colors.SeaGreen,
            "seashell" => Microsoft.Maui.Graphics.Colors.SeaShell,
            "sienna" => Microsoft.Maui.Graphics.Colors.Sienna,
            "silver" => Microsoft.Maui.Graphics.Colors.Silver,
            "skyblue" => Microsoft.Maui.Graphics.Colors.SkyBlue,
            "slateblue" => Microsoft.Maui.Graphics.Colors.SlateBlue,
            "slategray" => Microsoft.Maui.Graphics.Colors.SlateGray,
            "snow" => Microsoft.Maui.Graphics.Colors.Snow,
            "springgreen" => Microsoft.Maui.Graphics.Colors.SpringGreen,
            "steelblue" => Microsoft.Maui.Graphics.Colors.SteelBlue,
            "tan" => Microsoft.Maui.Graphics.Colors.Tan,
            "teal" => Microsoft.Maui.Graphics.Colors.Teal,
            "thistle" => Microsoft.Maui.Graphics.Colors.Thistle,
            "tomato" => Microsoft.Maui.Graphics.Colors.Tomato,
            "turquoise" => Microsoft.Maui.Graphics.Colors.Turquoise,
            "violet" => Microsoft.Maui.Graphics.Colors.Violet,
            "wheat" => Microsoft.Maui.Graphics.Colors.Wheat,
            "white" => Microsoft.Maui.Graphics.Colors.White,
            "whitesmoke" => Microsoft.Maui.Graphics.Colors.WhiteSmoke,
            "yellow" => Microsoft.Maui.Graphics.Colors.Yellow,
            "yellowgreen" => Microsoft.Maui.Graphics.Colors.YellowGreen,
            _ => Microsoft.Maui.Graphics.Colors.Transparent
        };
    }


    /// <summary>
    /// Looks up the typeface for a font by name, style and weight, creating it on a miss.
    /// </summary>
    private static SKTypeface GetTypeface(Font font)
	{
		// Weight is part of the key, so weights 400 and 700 of the same family get separate
		// typefaces.
		string key = $"{font.Name}-{_fontStyleTypeCache[font.StyleType]}-{font.Weight}";
		if (_typefaceCache.TryGetValue(key, out var typeface))
		{
			return typeface;
		}
		var t = font.ToSKTypeface();
		// If another thread added the same key first, TryAdd keeps that entry and this call still
		// returns the typeface it created.
		_typefaceCache.TryAdd(key, t);
		return t;
	}

	/// <summary>
	/// Measures the tight glyph bounds of the text in pixels, then converts them to the requested
	/// unit.
	/// </summary>
	public static SizeF Measure(this string text, Font font, float fontSize, GraphicsUnit pageUnit = GraphicsUnit.Millimeter)
	{
		using var paint = new SKPaint();
		paint.Typeface = GetTypeface(font);

		// MeasureText fills the ink bounds, so width excludes leading and trailing whitespace
		// advance.
		SKRect bounds = SKRect.Empty;
		paint.TextSize = fontSize;
		paint.MeasureText(text, ref bounds);
		float width = bounds.Width;

		// Height is taken from a second measurement at fontSize + 2, e.g. 12 becomes 14, which
		// gives a taller box than the width pass.
		paint.TextSize = fontSize + 2f;
		paint.MeasureText(text, ref bounds);
		float height = bounds.Height;
		// Pixel returns the raw bounds; Millimeter divides both sides by PixelsPerCm.
		switch (pageUnit)
		{
			case GraphicsUnit.Pixel:
				return new SizeF(width, height);
			case GraphicsUnit.Millimeter:
				return new SizeF(width / PixelsPerCm, height / PixelsPerCm);
		}
		// Any other GraphicsUnit ends up here.
		throw new NotImplementedException();
	}

    /// <summary>
    /// Threshold above 600, so weight 600 is not bold and 700 is.
    /// </summary>
    public static bool IsBold(this Font font) => font.Weight > 600;

	/// <summary>
	/// Only Italic counts; Oblique and Normal return false.
	/// </summary>
	public static bool IsItalics(this Font font) => font.StyleType == FontStyleType.Italic;

    /// <summary>
    /// Uses the explicit SizeF to Size conversion operator.
    /// </summary>
    public static Size ToSize(this SizeF size) => (Size)size;
	/// <summary>
	/// Builds a rectangle anchored at the origin with the given size.
	/// </summary>
	public static RectF ToRectF(this SizeF size) => new RectF(0, 0, size.Width, size.Height);

	/// <summary>
	/// Pairs an encoded byte array with the decoded image it came from.
	/// </summary>
	public class ImageData: IDisposable
	{
		public byte[]? Bytes { get; set; }
		public IImage? Image { get; set; }

		/// <summary>
		/// Disposes only the image; the byte array needs no cleanup.
		/// </summary>
		public void Dispose()
		{
			Image?.Dispose();
		}
	}

	/// <summary>
	/// Returns null for null data. Otherwise it returns either the original bytes and image, or a
	/// PNG downsized so that the printed size in millimetres holds targetDpi pixels per inch.
	/// </summary>
	public static ImageData? ShrinkImage(byte[]? data, SizeF size, double targetDpi)
	{
		if (data == null)
			return null;

		// The image decoded here is owned by the returned ImageData in every non-null path.
		var image = ToImage(data);
		var widthInch = size.Width / MmPerInch;
		var heightInch = size.Height / MmPerInch;

		var widthinPixels = image.Width;
		var heightinPixels = image.Height;

		// A targetDpi of 0 triggers the estimate below.
		var dpi = targetDpi;

		//Trying to estimate images ppi based on size and dimensions (in case ppi is missing)
		if ((dpi == 0) && (widthInch != 0) && (heightInch != 0))
		{
			// Takes the denser axis, e.g. 1200x600 px over 1x1 inch gives 1200.
			dpi = Math.Max(widthinPixels / widthInch, heightinPixels / heightInch);

			// An estimate above 1000 is capped to 1000; any estimate of 1000 or less resets dpi to
			// 0, so the original is returned.
			if (dpi > 1000)
				dpi = 1000;
			else
				dpi = 0;
		}

		// Covers a zero estimate as well as a zero printed width or height.
		if (dpi == 0) //the image was scaled by the user, but we don't really know
			return new ImageData()
				{ Bytes = data, Image = image };

		// Example: 50.8x25.4 mm at 150 DPI gives 2x1 inch, so the target is 300x150 px.
		var newWidth = widthInch * dpi;
		var newHeight = heightInch * dpi;

		// Targets are truncated to int before comparing, so a 300x150 target against a 200x100
		// image returns the original unchanged.
		if (((int)newWidth > widthinPixels) || ((int)newHeight > heightinPixels))
			return new ImageData()
				{ Bytes = data, Image = image }; //don'try to scale up the image (in case it has to be of lower quality

		// Downsize resizes the same MagickMauiImage in place, so image still refers to the object
		// that was decoded above.
		using var output = new MemoryStream();

		// The image is resized to the target pixel size and re-encoded as PNG.
		image = image.Downsize((float)newWidth, (float)newHeight, true);
		// Save uses PNG at quality 1, which is Magick quality 100.
		image.Save(output, ImageFormat.Png);

		// Bytes now holds the PNG, which can differ in format from the input data.
		return new ImageData()
		{
			Bytes = output.ToArray(),
			Image = image
		};
	}
}
