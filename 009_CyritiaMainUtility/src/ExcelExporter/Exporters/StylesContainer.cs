/*
 * Builds and caches the cell styles used for export, each made from one of five Arial fonts, a
 * number format and up to four thin continuous borders. Each named style property builds its style
 * on first read and stores it in a static field. Later reads return that same instance, so all
 * callers share one object. GetStyleForType picks a cached style from a runtime value or a
 * DataType, while GetStyle builds a fresh, uncached style from border flags. Culture-based date
 * formats are read when a style is first built.
 */
using Cyritia.Main.Utility.ExcelExporter.Data;
using ExcelStyle = Cyritia.Main.Utility.ExcelExporter.Data.Style;

namespace Cyritia.Main.Utility.ExcelExporter.Exporters;
using System.Globalization;

public class StylesContainer
{
    /// <summary>
    /// DataType picks a number format in GetNumberFormat and a cached style in GetStyleForType; a
    /// value outside these five gives the "@" format or the General style.
    /// </summary>
    public enum DataType { Text = 0, Number = 1, DecimalNumber = 2, Date = 3, DateTime = 4 }
    /// <summary>
    /// FontType is mapped to a cached font by GetFont; any value outside these five gives the
    /// regular font.
    /// </summary>
    public enum FontType { Regular = 0, Bold = 1, Strikeout = 2, Header = 3, Header2 = 4 }

    /// <summary>
    /// Borders and fonts are created lazily and shared by every style that uses them, so many
    /// styles' Borders lists hold the same four border objects.
    /// </summary>
    private static ExcelStyle.Border _topBorder;
    private static ExcelStyle.Border _bottomBorder;
    private static ExcelStyle.Border _leftBorder;
    private static ExcelStyle.Border _rightBorder;
    private static ExcelFont _fontBold;
    private static ExcelFont _fontRegular;
    private static ExcelFont _fontStrikeout;
    private static ExcelFont _fontHeader;
    private static ExcelFont _fontHeader2;
    /// <summary>
    /// Each cache field stays null until its property is first read.
    /// </summary>
    private static ExcelStyle _general;
    private static ExcelStyle _text;
    private static ExcelStyle _textGrayBackground;
    private static ExcelStyle _any;
    private static ExcelStyle _number;
    private static ExcelStyle _decimalNumber;
    private static ExcelStyle _date;
    private static ExcelStyle _time;
    private static ExcelStyle _dateTime;
    private static ExcelStyle _header;
    private static ExcelStyle _header2;

    /// <summary>
    /// Each border getter builds its border once and reuses it afterwards; the four borders are
    /// thin continuous lines that differ only in position.
    /// </summary>
    private static ExcelStyle.Border TopBorder
    {
        get { return _topBorder ?? (_topBorder = new ExcelStyle.Border(ExcelStyle.Border.Positions.Top) { LineStyle = ExcelStyle.Border.LineStyles.Continuous, Weight = ExcelStyle.Border.Weights.Thin }); }
    }

    private static ExcelStyle.Border BottomBorder
    {
        get { return _bottomBorder ?? (_bottomBorder = new ExcelStyle.Border(ExcelStyle.Border.Positions.Bottom) { LineStyle = ExcelStyle.Border.LineStyles.Continuous, Weight = ExcelStyle.Border.Weights.Thin }); }
    }

    private static ExcelStyle.Border LeftBorder
    {
        get { return _leftBorder ?? (_leftBorder = new ExcelStyle.Border(ExcelStyle.Border.Positions.Left) { LineStyle = ExcelStyle.Border.LineStyles.Continuous, Weight = ExcelStyle.Border.Weights.Thin }); }
    }

    private static ExcelStyle.Border RightBorder
    {
        get { return _rightBorder ?? (_rightBorder = new ExcelStyle.Border(ExcelStyle.Border.Positions.Right) { LineStyle = ExcelStyle.Border.LineStyles.Continuous, Weight = ExcelStyle.Border.Weights.Thin }); }
    }

    /// <summary>
    /// The five fonts differ only in size (8 for body text, 12 and 10 for headers) and in which of
    /// the first two boolean arguments is true; the last two are false for every font.
    /// </summary>
    private static ExcelFont FontBold
    {
        get { return _fontBold ?? (_fontBold = new ExcelFont("Arial", 8, true, false, false, false)); }
    }

    private static ExcelFont FontRegular
    {
        get { return _fontRegular ?? (_fontRegular = new ExcelFont("Arial", 8, false, false, false, false)); }
    }

    private static ExcelFont FontStrikeout
    {
        get { return _fontStrikeout ?? (_fontStrikeout = new ExcelFont("Arial", 8, false, true, false, false)); }
    }

    private static ExcelFont FontHeader
    {
        get { return _fontHeader ?? (_fontHeader = new ExcelFont("Arial", 12, true, false, false, false)); }
    }

    private static ExcelFont FontHeader2
    {
        get { return _fontHeader2 ?? (_fontHeader2 = new ExcelFont("Arial", 10, true, false, false, false)); }
    }

    /// <summary>
    /// Uses the regular font with no number format assigned; it is also the fallback of both
    /// GetStyleForType overloads.
    /// </summary>
    public static ExcelStyle General
    {
        get { return _general ?? (_general = new ExcelStyle { Font = FontRegular, StyleId = "General" }); }
    }

    /// <summary>
    /// GetStyleForType returns this style for null values; it is the only cached style that sets
    /// NullValueStyle.
    /// </summary>
    public static ExcelStyle Any
    {
        get { return _any ?? (_any = new ExcelStyle { Font = FontRegular, NullValueStyle = true, StyleId = "Any" }); }
    }

    public static ExcelStyle Text
    {
        // "@" is the spreadsheet text format, which shows input as typed instead of converting it
        // to a number or date.
        get { return _text ?? (_text = new ExcelStyle { Font = FontRegular, NumberFormat = "@", StyleId = "Text" }); }        
    }
    /// <summary>
    /// Same font and format as Text, with a gray #FF808080 fill.
    /// </summary>
    public static ExcelStyle TextGrayBackground
    {
        get { return _textGrayBackground ?? (_textGrayBackground = new ExcelStyle { Font = FontRegular, NumberFormat = "@", StyleId = "Text", Background = ExcelColor.Gray }); }        
    }

    public static ExcelStyle Number
    {
        get { return _number ?? (_number = new ExcelStyle { Font = FontRegular, NumberFormat = "# ##0", StyleId = "Number" }); }        
    }

    /// <summary>
    /// "#,##0.00####" groups thousands and shows at least two and at most six decimals; in an
    /// English locale, 1234.5 appears as 1,234.50 and 0.1234567 as 0.123457.
    /// </summary>
    public static ExcelStyle DecimalNumber
    {
        get { return _decimalNumber ?? (_decimalNumber = new ExcelStyle { Font = FontRegular, NumberFormat = "#,##0.00####", StyleId = "DecimalNumber" }); }        
    }

    public static ExcelStyle Date
    {
        // The culture's short date pattern serves directly as the number format; for en-US that is
        // M/d/yyyy.
        get { return _date ?? (_date = new ExcelStyle { Font = FontRegular, NumberFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, StyleId = "Date" }); }        
    }

    public static ExcelStyle Time
    {
        get { return _time ?? (_time = new ExcelStyle { Font = FontRegular, NumberFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern, StyleId = "Time" }); }        
    }
    public static ExcelStyle DateTime
    {
        // Joins the short date and short time patterns with one space; for en-US the result is
        // M/d/yyyy h:mm tt.
        get { return _dateTime ?? (_dateTime = new ExcelStyle { Font = FontRegular, NumberFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern, StyleId = "DateTime" }); }
    }

    /// <summary>
    /// Header and Header2 use the 12-point and 10-point bold fonts, with no number format or
    /// borders.
    /// </summary>
    public static ExcelStyle Header
    {
        get { return _header ?? (_header = new ExcelStyle { Font = FontHeader, StyleId = "Header" }); }
    }

    public static ExcelStyle Header2
    {
        get { return _header2 ?? (_header2 = new ExcelStyle { Font = FontHeader2, StyleId = "Header2" }); }
    }

    /// <summary>
    /// Matches on the runtime type's simple name, not the type itself, so a type named LocalDate or
    /// LocalTime matches in any namespace. Unmatched types such as long (Int64), float (Single) or
    /// bool fall through to General.
    /// </summary>
    public static ExcelStyle GetStyleForType(object val)
    {
        if (val == null) return Any;

        switch (val.GetType().Name)
        {
            case "Integer":
            case "Int32":
            {
                return General;
            }
            case "String":
            {
                return Text;
            }
            case "Decimal":
            case "Double":
            {
                return DecimalNumber;
            }
            case "DateTime":
            case "LocalDate":
            // DateTime values are also given the date-only format, so the time of day is not
            // shown.
            {
                return Date;
            }
            // This is the only path in either overload that yields the Time style.
            case "LocalTime":
            {
                return Time;
            }
        }

        return General;
    }

    /// <summary>
    /// DataType.DateTime is the only input here that yields the combined date-and-time style; the
    /// object overload maps DateTime values to Date instead.
    /// </summary>
    public static ExcelStyle GetStyleForType(DataType type)
    {
        switch (type)
        {
            case DataType.Number:
            {
                return General;
            }
            case DataType.Text:
            {
                return Text;
            }
            case DataType.DecimalNumber:
            {
                return DecimalNumber;
            }
            case DataType.Date:
            {
                return Date;
            }
            case DataType.DateTime:
            {
                return DateTime;
            }
        }

        return General;
    }

    /// <summary>
    /// Returns the same formats as the cached Text, Number, DecimalNumber, Date and DateTime
    /// styles, so GetStyle output matches them. The culture patterns are read again on every call.
    /// </summary>
    private static string GetNumberFormat(DataType type)
    {
        switch (type)
        {
            case DataType.Text:
            {
                return "@";
            }
            case DataType.Number:
            {
                return "# ##0";
            }
            case DataType.DecimalNumber:
            {
                return "#,##0.00####";
            }
            case DataType.Date:
            {
                return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            }
            case DataType.DateTime:
            {
                return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            }
        }

        return "@";
    }

    /// <summary>
    /// Returns the shared font instances, so styles built by GetStyle reuse the same font objects
    /// as the cached styles.
    /// </summary>
    private static ExcelFont GetFont(FontType font)
    {
        switch (font)
        {
            case FontType.Regular:
            {
                return FontRegular;
            }
            case FontType.Bold:
            {
                return FontBold;
            }
            case FontType.Strikeout:
            {
                return FontStrikeout;
            }
            case FontType.Header:
            {
                return FontHeader;
            }
            case FontType.Header2:
            {
                return FontHeader2;
            }
        }

        return FontRegular;
    }

    /// <summary>
    /// Builds a new style on every call, so two calls with equal arguments return two distinct
    /// objects; the fonts and borders inside are still the shared instances.
    /// </summary>
    public static ExcelStyle GetStyle(DataType dataType, FontType font, ExcelStyle.Border.Positions borders, string styleId)
    {
        ExcelStyle e = new ExcelStyle { StyleId = styleId, Font = GetFont(font), NumberFormat = GetNumberFormat(dataType)};

        // Positions is tested bit by bit: each side whose bit is set adds its border. Top combined
        // with Bottom adds two borders, in top-then-bottom order, and a value with no side bits
        // adds none.
        if ((borders & ExcelStyle.Border.Positions.Top) == ExcelStyle.Border.Positions.Top)
            e.Borders.Add(TopBorder);

        if ((borders & ExcelStyle.Border.Positions.Bottom) == ExcelStyle.Border.Positions.Bottom)
            e.Borders.Add(BottomBorder);

        if ((borders & ExcelStyle.Border.Positions.Left) == ExcelStyle.Border.Positions.Left)
            e.Borders.Add(LeftBorder);

        if ((borders & ExcelStyle.Border.Positions.Right) == ExcelStyle.Border.Positions.Right)
            e.Borders.Add(RightBorder);

        return e;
    }

    /// <summary>
    /// The bold and strikeout variants reuse the Text, Number, DecimalNumber and Date formats with
    /// FontBold or FontStrikeout, and none of them has borders.
    /// </summary>
    public static ExcelStyle TextBold => _textBold ?? (_textBold = new ExcelStyle { Font = FontBold, NumberFormat = "@", StyleId = "TextBold" });
    public static ExcelStyle NumberBold => _numberBold ?? (_numberBold = new ExcelStyle { Font = FontBold, NumberFormat = "# ##0", StyleId = "NumberBold" });
    public static ExcelStyle DecimalNumberBold => _decimalNumberBold ?? (_decimalNumberBold = new ExcelStyle { Font = FontBold, NumberFormat = "#,##0.00####", StyleId = "DecimalNumberBold" });
    public static ExcelStyle DateBold => _dateBold ?? (_dateBold = new ExcelStyle { Font = FontBold, NumberFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, StyleId = "DateBold" });

    public static ExcelStyle TextStrikeout => _textStrikeout ?? (_textStrikeout = new ExcelStyle { Font = FontStrikeout, NumberFormat = "@", StyleId = "TextStrikeout" });
    public static ExcelStyle NumberStrikeout => _numberStrikeout ?? (_numberStrikeout = new ExcelStyle { Font = FontStrikeout, NumberFormat = "# ##0", StyleId = "NumberStrikeout" });
    public static ExcelStyle DecimalNumberStrikeout => _decimalNumberStrikeout ?? (_decimalNumberStrikeout = new ExcelStyle { Font = FontStrikeout, NumberFormat = "#,##0.00####", StyleId = "DecimalNumberStrikeout" });
    public static ExcelStyle DateStrikeout => _dateStrikeout ?? (_dateStrikeout = new ExcelStyle { Font = FontStrikeout, NumberFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, StyleId = "DateStrikeout" });

    /// <summary>
    /// The style is created and cached first, and then its top and bottom thin borders are added
    /// through its Borders list, because the list is filled after construction.
    /// </summary>
    public static ExcelStyle TextBoldUnderlined
    {
        get
        {
            if (_textBoldUnderlined != null) return _textBoldUnderlined;

            ExcelStyle style = new ExcelStyle { Font = FontBold };
            _textBoldUnderlined = style;
            style.Borders.Add(TopBorder);
            style.Borders.Add(BottomBorder);
            style.StyleId = "TextBoldUnderlined";

            return style;
        }
    }

    public static ExcelStyle NumberBoldUnderlined => _numberBoldUnderlined ?? (_numberBoldUnderlined = new ExcelStyle { Font = FontBold, NumberFormat = "# ##0", StyleId = "NumberBoldUnderlined" });

    /// <summary>
    /// Built the same way as TextBoldUnderlined, with the decimal format added.
    /// </summary>
    public static ExcelStyle DecimalNumberBoldUnderlined
    {
        get
        {
            if (_decimalNumberBoldUnderlined != null) return _decimalNumberBoldUnderlined;

            ExcelStyle style = new ExcelStyle { Font = FontBold, NumberFormat = "#,##0.00####" };
            _decimalNumberBoldUnderlined = style;
            style.Borders.Add(TopBorder);
            style.Borders.Add(BottomBorder);
            style.StyleId = "DecimalNumberBoldUnderlined";

            return style;
        }
    }

    /// <summary>
    /// Built the same way as TextBoldUnderlined, with the culture's short date pattern as its
    /// format.
    /// </summary>
    public static ExcelStyle DateBoldUnderlined
    {
        get
        {
            if (_dateBoldUnderlined != null) return _dateBoldUnderlined;

            ExcelStyle style = new ExcelStyle { Font = FontBold, NumberFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern };
            _dateBoldUnderlined = style;
            style.Borders.Add(TopBorder);
            style.Borders.Add(BottomBorder);
            style.StyleId = "DateBoldUnderlined";

            return style;
        }
    }

    /// <summary>
    /// These are the cache fields for the framed, bold, strikeout and underlined properties; like
    /// the fields above, each is null until first read.
    /// </summary>
    private static ExcelStyle _textFramed;
    private static ExcelStyle _numberFramed;
    private static ExcelStyle _decimalNumberFramed;
    private static ExcelStyle _dateFramed;
    private static ExcelStyle _textBoldFramed;
    private static ExcelStyle _numberBoldFramed;
    private static ExcelStyle _decimalNumberBoldFramed;
    private static ExcelStyle _dateBoldFramed;
    private static ExcelStyle _textBold;
    private static ExcelStyle _numberBold;
    private static ExcelStyle _decimalNumberBold;
    private static ExcelStyle _dateBold;
    private static ExcelStyle _textStrikeout;
    private static ExcelStyle _numberStrikeout;
    private static ExcelStyle _decimalNumberStrikeout;
    private static ExcelStyle _dateStrikeout;
    private static ExcelStyle _textBoldUnderlined;
    private static ExcelStyle _numberBoldUnderlined;
    private static ExcelStyle _decimalNumberBoldUnderlined;
    private static ExcelStyle _dateBoldUnderlined;

    /// <summary>
    /// Framed styles add all four thin borders, which boxes each cell in; the regular and bold
    /// framed sets differ only in font.
    /// </summary>
    public static ExcelStyle TextFramed
    {
        get
        {
            if (_textFramed != null) return _textFramed;

            ExcelStyle style = new ExcelStyle { Font = FontRegular, NumberFormat = "@" };
            _textFramed = style;
            style.Borders.Add(TopBorder);
            style.Borders.Add(BottomBorder);
            style.Borders.Add(LeftBorder);
            style.Borders.Add(RightBorder);
            style.StyleId = "TextFramed";

            return style;
        }
    }

    public static ExcelStyle NumberFramed
    {
        get
        {
            if (_numberFramed != null) return _numberFramed;

            ExcelStyle style = new ExcelStyle { Font = FontRegular, NumberFormat = "# ##0" };
            _numberFramed = style;
            style.Borders.Add(TopBorder);
            style.Borders.Add(BottomBorder);
            style.Borders.Add(LeftBorder);
            style.Borders.Add(RightBorder);
            style.StyleId = "NumberFramed";

            return style;
        }
    }

    public static ExcelStyle DecimalNumberFramed
    {
        get
        {
            if (_decimalNumberFramed != null) return _decimalNumberFramed;

            ExcelStyle style = new ExcelStyle { Font = FontRegular, NumberFormat = "#,##0.00####" };
            _decimalNumberFramed = style;
            style.Borders.Add(TopBorder);
            style.Borders.Add(BottomBorder);
            style.Borders.Add(LeftBorder);
            style.Borders.Add(RightBorder);
            style.StyleId = "DecimalNumberFramed";

            return style;
        }
    }

    public static ExcelStyle DateFramed
    {
        get
        {
            if (_dateFramed != null) return _dateFramed;

            ExcelStyle style = new ExcelStyle { Font = FontRegular, NumberFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern };
            _dateFramed = style;
            style.Borders.Add(TopBorder);
            style.Borders.Add(BottomBorder);
            style.Borders.Add(LeftBorder);
            style.Borders.Add(RightBorder);
            style.StyleId = "DateFramed";

            return style;
        }
    }

    /// <summary>
    /// Same build as TextFramed, with FontBold in place of the regular font.
    /// </summary>
    public static ExcelStyle TextBoldFramed
    {
        get
        {
            if (_textBoldFramed != null) return _textBoldFramed;

            ExcelStyle style = new ExcelStyle { Font = FontBold, NumberFormat = "@" };
            _textBoldFramed = style;
            style.Borders.Add(TopBorder);
            style.Borders.Add(BottomBorder);
            style.Borders.Add(LeftBorder);
            style.Borders.Add(RightBorder);
            style.StyleId = "TextBoldFramed";

            return style;
        }
    }

    public static ExcelStyle NumberBoldFramed
    {
        get
        {
            if (_numberBoldFramed != null) return _numberBoldFramed;

            ExcelStyle style = new ExcelStyle { Font = FontBold, NumberFormat = "# ##0" };
            _numberBoldFramed = style;
            style.Borders.Add(TopBorder);
            style.Borders.Add(BottomBorder);
            style.Borders.Add(LeftBorder);
            style.Borders.Add(RightBorder);
            style.StyleId = "NumberBold";

            return style;
        }
    }

    public static ExcelStyle DecimalNumberBoldFramed
    {
        get
        {
            if (_decimalNumberBoldFramed != null) return _decimalNumberBoldFramed;

            ExcelStyle style = new ExcelStyle { Font = FontBold, NumberFormat = "#,##0.00####" };
            _decimalNumberBoldFramed = style;
            style.Borders.Add(TopBorder);
            style.Borders.Add(BottomBorder);
            style.Borders.Add(LeftBorder);
            style.Borders.Add(RightBorder);
            style.StyleId = "DecimalNumberBoldFramed";

            return style;
        }
    }

    /// <summary>
    /// Same build as DateFramed, with FontBold; the date pattern is taken from the current culture
    /// on the first read only.
    /// </summary>
    public static ExcelStyle DateBoldFramed
    {
        get
        {
            if (_dateBoldFramed != null) return _dateBoldFramed;

            ExcelStyle style = new ExcelStyle { Font = FontBold, NumberFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern };
            _dateBoldFramed = style;
            style.Borders.Add(TopBorder);
            style.Borders.Add(BottomBorder);
            style.Borders.Add(LeftBorder);
            style.Borders.Add(RightBorder);
            style.StyleId = "DateBoldFramed";

            return style;
        }
    }
}
