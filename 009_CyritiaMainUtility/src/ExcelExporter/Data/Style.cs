/*
 * Describes how an exported cell should look: its borders, font, number format, colors and a
 * null-value flag. SetNumberFormat turns a NumberFormats value into its text name through
 * GetNumberFormat. GetNumberFormatFromType picks a default format from a .NET or NodaTime type.
 * Nested Border objects carry position, color, line style and weight, give text names for position
 * and line style, and sort by position so that ToString produces a stable string.
 */
using NodaTime;

namespace Cyritia.Main.Utility.ExcelExporter.Data;

public class Style
{
    public enum NumberFormats
    {
        General,
        GeneralNumber,
        GeneralDate,
        LongDate,
        MediumDate,
        ShortDate,
        LongTime,
        MediumTime,
        ShortTime,
        Currency,
        EuroCurrency,
        Fixed,
        Standard,
        Percent,
        Scientific,
        YesNo,
        TrueFalse,
        OnOff
    }

    /// <summary>
    /// Stores the text name rather than the enum, so NumberFormat can also hold any format string
    /// assigned directly.
    /// </summary>
    public void SetNumberFormat(NumberFormats n)
    {
        _numberFormat = GetNumberFormat(n);
    }

    /// <summary>
    ///     Returns the number formatting string for the number format specified.
    /// </summary>
    /// <param name="n">The NumberFormat.</param>
    public static string GetNumberFormat(NumberFormats n)
    {
        // A value outside the declared members, such as a cast integer, falls to the discard arm
        // and yields an empty string.
        return n switch
        {
            NumberFormats.General => "General",
            NumberFormats.GeneralNumber => "General Number",
            NumberFormats.GeneralDate => "General Date",
            NumberFormats.LongDate => "Long Date",
            NumberFormats.MediumDate => "Medium Date",
            NumberFormats.ShortDate => "Short Date",
            NumberFormats.LongTime => "Long Time",
            NumberFormats.MediumTime => "Medium Time",
            NumberFormats.ShortTime => "Short Time",
            NumberFormats.Currency => "Currency",
            NumberFormats.EuroCurrency => "Euro Currency",
            NumberFormats.Fixed => "Fixed",
            NumberFormats.Standard => "Standard",
            NumberFormats.Percent => "Percent",
            NumberFormats.Scientific => "Scientific",
            NumberFormats.YesNo => "Yes/No",
            NumberFormats.TrueFalse => "True/False",
            NumberFormats.OnOff => "On/Off",
            _ => ""
        };
    }


    /// <summary>
    ///     Returns the default style for the selected type.
    /// </summary>
    /// <param name="type">System.Type</param>
    public static NumberFormats GetNumberFormatFromType(Type type)
    {
        // Only these four exact types count as numbers; float, short or nullable types such as
        // int? match none of these checks and end up as General.
        if (type == typeof(int) || type == typeof(decimal) || type == typeof(long) ||
            type == typeof(double)) return NumberFormats.GeneralNumber;
        if (type == typeof(DateTime)) return NumberFormats.GeneralDate;
        // DateTime gets GeneralDate, while the NodaTime types LocalDate and LocalTime get
        // ShortDate and ShortTime.
        if (type == typeof(LocalDate)) return NumberFormats.ShortDate;
        return type == typeof(LocalTime) ? NumberFormats.ShortTime : NumberFormats.General;
    }

    public string StyleId { get => _styleId; set => _styleId = value; }

    public List<Border> Borders { get => _borders; set => _borders = value; }

    public ExcelFont? Font { get => _font; set => _font = value; }

    public string? NumberFormat { get => _numberFormat; set => _numberFormat = value; }

    public ExcelColor? Color { get => _color; set => _color = value; }

    public ExcelColor? Background { get => _background; set => _background = value; }

    public bool NullValueStyle { get => _nullValueStyle; set => _nullValueStyle = value; }

    /// <summary>
    /// Builds the string from the borders, the number format and the font's name, size, bold and
    /// strikeout; colors, StyleId, NullValueStyle, italic and underline are not part of it.
    /// </summary>
    public override string ToString()
    {
        var s = "";
        // Sorts the border list in place by position first, so borders added as Left then Top both
        // read Top then Left and produce the same text.
        _borders.Sort();
        foreach (var b in _borders) s += b;
        s += $":NumberFormat={NumberFormat}";
        s += $":Font;name={_font?.Name};size={_font?.Size};bold={_font?.Bold};strikeout={_font?.Strikeout}";
        return s;
    }

    #region Private functions and variables

    private List<Border> _borders = new();

    private string? _styleId;
    private ExcelFont? _font;
    private string? _numberFormat;
    private ExcelColor? _color;
    private ExcelColor? _background;
    private bool _nullValueStyle;

    #endregion

    #region Public Sub-Classes

    /// <summary>
    /// One edge of a cell border, comparable by Position so that a list of borders can be sorted.
    /// </summary>
    public class Border : IComparable
    {
        public Border(Positions position)
        {
            Position = position;
        }

        public Positions Position { get => _position; set => _position = value; }

        public ExcelColor Color { get => _color; set => _color = value; }

        public LineStyles LineStyle { get => _lineStyle; set => _lineStyle = value; }

        public Weights Weight { get => _weight; set => _weight = value; }

        public string GetLineStyleText()
        {
            // Any undeclared value falls back to Continuous.
            return _lineStyle switch
            {
                LineStyles.None => "None",
                LineStyles.Continuous => "Continuous",
                LineStyles.Dash => "Dash",
                LineStyles.Dot => "Dot",
                LineStyles.DashDot => "DashDot",
                LineStyles.DashDotDot => "DashDotDot",
                LineStyles.SlantDashDot => "SlantDashDot",
                LineStyles.Double => "Double",
                _ => "Continuous",
            };
        }

        public string GetPositionText()
        {
            // Positions.None has no arm of its own, so it and any undeclared value map to Bottom.
            return _position switch
            {
                Positions.Top => "Top",
                Positions.Left => "Left",
                Positions.Bottom => "Bottom",
                Positions.Right => "Right",
                Positions.DiagonalLeft => "DiagonalLeft",
                Positions.DiagonalRight => "DiagonalRight",
                _ => "Bottom",
            };
        }

        /// <summary>
        /// Returns a new Border with the same position, color, line style and weight, so setting
        /// properties on the copy leaves this one unchanged.
        /// </summary>
        public Border Copy()
        {
            var B = new Border(_position) { Color = _color, LineStyle = _lineStyle, Weight = _weight };
            return B;
        }

        #region Public

        /// <summary>
        /// Each position is a distinct power of two; CompareTo subtracts these numbers, which gives
        /// the sort order Top, Bottom, Left, Right, DiagonalLeft, DiagonalRight.
        /// </summary>
        public enum Positions
        {
            None = 0x0,
            Top = 0x1,
            Bottom = 0x2,
            Left = 0x4,
            Right = 0x8,
            DiagonalLeft = 0x10,
            DiagonalRight = 0x20
        }

        // Line styles
        public enum LineStyles
        {
            None = 0,
            Continuous = 1,
            Dash = 2,
            Dot = 3,
            DashDot = 4,
            DashDotDot = 5,
            SlantDashDot = 6,
            Double = 7
        }

        // Line weights
        public enum Weights
        {
            HairLine = 0,
            Thin = 1,
            Medium = 2,
            Thick = 3
        }

        public override string ToString()
        {
            return $":Border;position={_position};color={_color};linestyle={_lineStyle};weight={_weight}";
        }

        #endregion // Public

        #region Private functions and variables

        private Positions _position;
        private ExcelColor _color;
        private LineStyles _lineStyle;
        private Weights _weight;

        /// <summary>
        /// Returns the difference of the two position values: Top (1) against Left (4) gives -3, so
        /// Top sorts first. A non-Border argument throws InvalidCastException, and null throws
        /// NullReferenceException when its field is read.
        /// </summary>
        public int CompareTo(object? b)
        {
            var bBorder = (Border)b!;
            return (int)_position - (int)bBorder._position;
        }

        #endregion // Private functions and variables
    }

    #endregion // Public Sub-Classes
}
