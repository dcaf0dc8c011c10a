/*
 * Collects cells, each holding a 1-based row and column, a value and a Style, and renders them
 * into a new Telerik worksheet. ConvertToTelerikWorksheet takes one of two paths. When SkipStyling
 * is set, it writes raw values from GetObjectsList and auto-fits. Otherwise it walks GetCellArray
 * and writes each cell's value, cached number format, font and fill, and borders; it then
 * auto-fits, writes the deferred header cells, and finally applies the per-column formats. The
 * three caches live as long as the instance and are keyed by StyleId, so every style sharing an id
 * reuses whichever format or applier was built first. Grid dimensions are computed lazily into
 * _size and kept until ResetArraySize is called.
 */
using System.Drawing;
using System.Text.RegularExpressions;
using NodaTime;
using NodaTime.Extensions;
using Cyritia.Main.Utility.ExcelExporter.Exporters;
using Telerik.Documents.Common.Model;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Cyritia.Main.Utility.ExcelExporter.Data;

public partial class Worksheet
{
    /// <summary>
    /// Row and column counts of the cell grid, taken from the largest 1-based Row and Column; (-1,
    /// -1) means not yet computed.
    /// </summary>
    public struct ArraySize(int rows, int columns)
    {
        public int Columns { get; set; } = columns;

        public int Rows { get; set; } = rows;
    }

    /// <summary>
    /// Pairs an Excel column name such as "C" with an invariant-culture number format that
    /// ApplyColumnFormats lays over that whole column.
    /// </summary>
    public struct ColumnFormat
    {
        public string Column { get; set; }

        public string NumberFormat { get; set; }

        public ColumnFormat(string c, string f)
        {
            Column = c;
            NumberFormat = f;
        }
    }

    /// <summary>
    /// Cached grid size; GetArraySize recomputes only while it is still at the (-1, -1) marker.
    /// </summary>
    private ArraySize _size = new ArraySize(-1, -1);
    /// <summary>
    /// Cells in insertion order, or in sorted order after SortCells; positions are not checked for
    /// duplicates, and in the grid arrays a later cell at the same position overwrites an earlier
    /// one.
    /// </summary>
    private readonly List<Cell> _cells = new List<Cell>();

    // Style-appliers cached by StyleId so distinct Style instances with the
    // same formatting are only applied once per sheet.
    private readonly Dictionary<string, Action<CellSelection>> _fontAndFillAppliers = new Dictionary<string, Action<CellSelection>>();
    /// <summary>
    /// Same keying as the font-and-fill cache; styles with no StyleId all share the "__default"
    /// entry built from the first such style seen.
    /// </summary>
    private readonly Dictionary<string, Action<CellSelection>> _borderAppliers = new Dictionary<string, Action<CellSelection>>();

    // Format cache: key = styleId + "|dec=NN" so General cells share a single
    // CellValueFormat("General") instance across every cell.
    private readonly Dictionary<string, CellValueFormat> _formatCache = new Dictionary<string, CellValueFormat>();

    // Telerik CellSelection font size is in DIPs (96 DPI); Excel point size is
    // 72 DPI. Compensate so field font sizes match on export.
    private static readonly double DipToPointCompensation = 96.0 / 72.0;

    /// <summary>
    /// Counts every added cell, including ones that share a position.
    /// </summary>
    public int CellCount => _cells.Count;

    public string Name { get; set; }

    /// <summary>
    /// 1-based first column that TryAutoFit widens; values below 1 are clamped to column 1.
    /// </summary>
    public int AutoFitColStart { get; set; } = 1;

    /// <summary>
    /// 1-based first row that TryAutoFit resizes; values below 1 are clamped to row 1.
    /// </summary>
    public int AutoFitRowStart { get; set; } = 1;

    public bool AutoFitRows { get; set; } = true;

    public bool AutoFitColumns { get; set; } = true;

    /// <summary>
    /// When true, ConvertToTelerikWorksheet writes values only: no number formats, fonts, fills,
    /// borders, header deferral or column formats.
    /// </summary>
    public bool SkipStyling { get; set; }

    public List<ColumnFormat> ColumnFormats { get; set; } = new List<ColumnFormat>();

    public Worksheet()
    {
        Name = "";
    }

    public Worksheet(string name)
    {
        Name = name;
    }

    /// <summary>
    /// A column name that does not convert to a valid index is skipped at export, without an error.
    /// </summary>
    public void AddColumnFormat(string column, string numberFormat)
    {
        this.ColumnFormats.Add(new ColumnFormat(column, numberFormat));
    }

    /// <summary>
    /// Maps .NET values onto Telerik cell values; numeric types all end up as double.
    /// </summary>
    private static void SetCellValue(CellSelection cell, object value)
    {
        switch (value)
        {
            case null:
                cell.SetValue(string.Empty);
                break;

            // Creating an explicit text value keeps the string as text rather than letting the
            // spreadsheet interpret it.
            case string text:
                cell.SetValue(Telerik.Windows.Documents.Spreadsheet.Model.CellValueFactory.CreateTextCellValue(text));
                break;

            case DateTime dt:
                cell.SetValue(dt);
                break;

            // Only the local clock time is kept; the offset is dropped.
            case DateTimeOffset dto:
                cell.SetValue(dto.LocalDateTime);
                break;

            case bool b:
                cell.SetValue(b);
                break;

            // Converting to double keeps only about 15 to 17 significant digits of the decimal.
            case decimal d:
                cell.SetValue((double)d);
                break;

            case double d:
                cell.SetValue(d);
                break;

            case float f:
                cell.SetValue(f);
                break;

            case sbyte:
            case byte:
            case short:
            case ushort:
            case int:
            case uint:
            case long:
            case ulong:
                cell.SetValue(Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture));
                break;

            // A zero duration is written as an empty text cell. Any other duration becomes a
            // fraction of a day with an [h] format, so hours do not wrap at 24: 26 hours is stored
            // as 1.0833 and shown as 26:00:00. In the styled path, a non-null style format set
            // afterward replaces this format.
            case TimeSpan ts:
                if (ts == TimeSpan.Zero)
                {
                    cell.SetValue(string.Empty);
                    cell.SetFormat(new Telerik.Windows.Documents.Spreadsheet.Model.CellValueFormat("@"));
                    return;
                }

                cell.SetValue(ts.TotalDays);
                cell.SetFormat(new Telerik.Windows.Documents.Spreadsheet.Model.CellValueFormat("[h]:mm:ss"));
                break;

            // Other types, for example enums, fall back to their ToString text.
            default:
                cell.SetValue(value.ToString());
                break;
        }
    }

    /// <summary>
    /// Sets one font family and size across the rectangle spanned by UsedCellRange; the size is
    /// passed through without the DIP compensation, and an empty sheet is left unchanged.
    /// </summary>
    private static void ApplyBaseFont(Telerik.Windows.Documents.Spreadsheet.Model.Worksheet sheet, string fontName, double fontSize)
    {
        var range = sheet.UsedCellRange;
        if (range == null)
        {
            return;
        }

        var sel = sheet.Cells[range.FromIndex.RowIndex, range.FromIndex.ColumnIndex,
                              range.ToIndex.RowIndex,   range.ToIndex.ColumnIndex];

        sel.SetFontFamily(new ThemableFontFamily(fontName));
        sel.SetFontSize(fontSize);
    }

    /// <summary>
    /// Each call adds a new sheet to the workbook; a blank Name keeps the default name Telerik
    /// assigns.
    /// </summary>
    public Telerik.Windows.Documents.Spreadsheet.Model.Worksheet ConvertToTelerikWorksheet(Telerik.Windows.Documents.Spreadsheet.Model.Workbook telerikWb)
    {
        if (telerikWb == null)
        {
            throw new ArgumentNullException(nameof(telerikWb));
        }

        var sheet = telerikWb.Worksheets.Add();
        sheet.Name = string.IsNullOrWhiteSpace(this.Name) ? sheet.Name : this.Name;

        // Batch (skip-styling) path: values only.
        if (SkipStyling)
        {
            // GetObjectsList is already 0-based, so r and c map directly onto sheet indexes.
            var objects = GetObjectsList();
            for (var r = 0; r < objects.Count; r++)
            {
                var objRow = objects[r];
                for (var c = 0; c < objRow.Length; c++)
                {
                    var cell = sheet.Cells[r, c];
                    SetCellValue(cell, objRow[c]);
                }
            }

            // Without explicit counts, TryAutoFit falls back to the sheet's UsedCellRange.
            TryAutoFit(sheet);
            return sheet;
        }

        // Styled path: cells with Style==StylesContainer.Header are deferred until
        // every normal cell is written and auto-fit has run, then written last.
        var cellArray = GetCellArray();
        var numRows = cellArray.GetLength(0);
        var numCols = cellArray.GetLength(1);
        var headerCells = new List<Cell>();

        for (var r = 0; r < numRows; r++)
        {
            for (var c = 0; c < numCols; c++)
            {
                var cell = cellArray[r, c];
                if (cell == null)
                {
                    continue;
                }

                // The test is by reference, so a colored copy of the Header style made by
                // AddColorsToStyle is not deferred and is written in the normal pass.
                if (ReferenceEquals(cell.Style, StylesContainer.Header))
                {
                    headerCells.Add(cell);
                    continue;
                }

                AddCellToWorksheet(sheet, cell);
            }
        }

        // Header cells are not on the sheet yet, so their text does not affect the fitted widths
        // and heights.
        TryAutoFit(sheet, numRows, numCols);

        foreach (var cell in headerCells)
        {
            AddCellToWorksheet(sheet, cell);
        }

        // Column formats run last, so they override any per-cell format in those columns.
        ApplyColumnFormats(sheet, numRows);
        return sheet;
    }

    // Writes a single cell: value, number format, background/font,
    // and borders. Shared by the normal pass and the deferred header pass.
    private void AddCellToWorksheet(Telerik.Windows.Documents.Spreadsheet.Model.Worksheet sheet, Cell c)
    {
        // Cell positions are 1-based; row 1, column 1 maps to sheet index [0, 0].
        var r = c.Row - 1;
        var col = c.Column - 1;
        var sel = sheet.Cells[r, col];

        SetCellValue(sel, c.Value);

        // Number/string format cached by style+decimal-places so General cells
        // share one CellValueFormat instance across the entire sheet.
        var fmt = GetOrBuildFormat(c);
        // When the style yields no format, the format set by SetCellValue (for example the
        // TimeSpan one) is kept.
        if (fmt != null)
        {
            sel.SetFormat(fmt);
        }

        StyleCellFontAndFill(sel, c);
        StyleCellBorders(sel, c);
    }

    /// <summary>
    /// Null results are cached as well, so General styles are resolved only once. Format strings
    /// depend on CurrentCulture at the time of first build.
    /// </summary>
    private CellValueFormat GetOrBuildFormat(Cell c)
    {
        var cacheKey = BuildFormatKey(c);
        if (_formatCache.TryGetValue(cacheKey, out var cached))
        {
            return cached;
        }

        var fmtStr = BuildNumberFormatString(c);
        if (string.IsNullOrEmpty(fmtStr))
        {
            _formatCache[cacheKey] = null;
            return null;
        }

        var fmt = new CellValueFormat(fmtStr);
        _formatCache[cacheKey] = fmt;
        return fmt;
    }

    /// <summary>
    /// Builds keys such as "Money|dec=5" when GetDecimalPlaces reports 5, "Money|dec=2" for a
    /// decimal with fewer than two places, and "Money|dec=-1" for non-decimal values; styles
    /// without an id use "none".
    /// </summary>
    private string BuildFormatKey(Cell c)
    {
        var styleId = c.Style != null && !string.IsNullOrEmpty(c.Style.StyleId) ? c.Style.StyleId : "none";

        // Discriminate by decimal places so decimals like 5 vs 34.10 vs
        // 23.12345 don't all collapse onto a single cached format.
        var decimalPlaces = -1;
        if (c.Value is decimal dv)
        {
            decimalPlaces = dv.GetDecimalPlaces();
            if (decimalPlaces < 2)
            {
                decimalPlaces = 2;
            }
        }

        return styleId + "|dec=" + decimalPlaces.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Example: "#,##0.00" becomes "#.##0,00" under a culture whose group separator is "." and
    /// decimal separator is ",". The placeholders stop the second swap from reprocessing characters
    /// the first swap produced.
    /// </summary>
    private static string ToCultureSpecificNumberFormat(string invariantFormat)
    {
        if (string.IsNullOrEmpty(invariantFormat))
        {
            return invariantFormat;
        }

        var numberFormat = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
        var currentDecimalSeparator = numberFormat.NumberDecimalSeparator;
        var currentGroupSeparator = numberFormat.NumberGroupSeparator;

        // Temporarily replace the invariant separators to avoid conflicts during replacement.
        var tempFormat = invariantFormat.Replace(",", "{GROUP}").Replace(".", "{DEC}");

        // Replace the temporary markers with the current culture separators.
        return tempFormat.Replace("{DEC}", currentDecimalSeparator).Replace("{GROUP}", currentGroupSeparator);
    }

    // Builds a culture-aware pattern from Style.NumberFormat; date/time styles use
    // the current culture's date/time patterns.
    private static string BuildNumberFormatString(Cell c)
    {
        var temp = c.Style?.NumberFormat;

        // "General" and "General Number" get no explicit format.
        if (string.Equals(temp, "General", StringComparison.OrdinalIgnoreCase) ||
            string.Equals(temp, "General Number", StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }

        // Decimal values widen each "?" placeholder to the value's own scale. For example,
        // "0.??-3" has its "-3" stripped and, for 23.12345, becomes "0.00000", while for 5 it
        // becomes "0.00".
        int? decimalPlaces = null;

        if (c.Value is decimal decValue)
        {
            decimalPlaces = decValue.GetDecimalPlaces();

            if (decimalPlaces <= 2)
            {
                decimalPlaces = 2;
            }

            if (!string.IsNullOrEmpty(temp))
            {
                // Strip a trailing "-N" suffix from the format.
                temp = TrailingDashNumberRegex().Replace(temp, "");

                // Size the format to the actual decimal count (e.g. 23.12345 keeps its 5 places).
                temp = temp.Replace("?", new string('0', decimalPlaces.Value));
            }
        }

        // The three built-in date and time styles are matched by reference and replace the format
        // completely, including any decimal adjustment made above. Other styles whose StyleId
        // starts with "Date" or "Time", such as colored copies, keep their own NumberFormat
        // unlocalised.
        var isDateOrTime = false;
        if (ReferenceEquals(c.Style, StylesContainer.DateTime))
        {
            temp = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
                   System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            isDateOrTime = true;
        }
        else if (ReferenceEquals(c.Style, StylesContainer.Date))
        {
            temp = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            isDateOrTime = true;
        }
        else if (ReferenceEquals(c.Style, StylesContainer.Time))
        {
            temp = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            isDateOrTime = true;
        }
        else if (c.Style?.StyleId is { } sid
                 && (sid.StartsWith("Date", StringComparison.OrdinalIgnoreCase)
                     || sid.StartsWith("Time", StringComparison.OrdinalIgnoreCase)))
        {
            // Other styles whose StyleId starts with "Date" or "Time" are treated as date/time formats.
            isDateOrTime = true;
        }

        // Date/time patterns are not localised as number formats.
        if (!string.IsNullOrEmpty(temp) && !isDateOrTime)
        {
            // Only numeric patterns get their separators swapped; swapping "." inside a date
            // pattern such as "dd.MM.yyyy" would change its meaning.
            temp = ToCultureSpecificNumberFormat(temp);
        }

        return temp;
    }

    /// <summary>
    /// Cells whose Style is null are left with Telerik's default font and fill.
    /// </summary>
    private void StyleCellFontAndFill(CellSelection sel, Cell c)
    {
        if (c.Style == null)
        {
            return;
        }

        var styleKey = !string.IsNullOrEmpty(c.Style.StyleId) ? c.Style.StyleId : "__default";
        if (!_fontAndFillAppliers.TryGetValue(styleKey, out var apply))
        {
            apply = BuildFontAndFillApplier(c.Style);
            _fontAndFillAppliers[styleKey] = apply;
        }

        apply(sel);
    }

    /// <summary>
    /// Resolves the style into plain values once and returns a closure that only sets values, so
    /// repeated calls per cell do no style lookups.
    /// </summary>
    private static System.Action<CellSelection> BuildFontAndFillApplier(Style style)
    {
        if (style == null)
        {
            return _ => { };
        }

        // Resolve font + color refs once, freeze as locals for closure capture.
        var font = style.Font;
        // A font of size 11 becomes 11 × 96 / 72 ≈ 14.67 for SetFontSize; when there is no font,
        // the fallback of 11.0 is used without compensation.
        var sizeInPoints = font != null ? font.Size * DipToPointCompensation : 11.0;
        var fontName = font != null ? font.Name : "Calibri";
        var isBold = font is { Bold: true };
        var isItalic = font is { Italic: true };
        var isUnderline = font is { Underline: true };
        var isStrikeout = font is { Strikeout: true };

        // Skip setting black explicitly so Excel themes stay in control.
        ThemableColor foreColor = null;
        if (style.Color is { } fc && !fc.Equals(ExcelColor.Black))
        {
            foreColor = ColorToTelerik(fc);
        }

        PatternFill fill = null;
        if (style.Background is { } bg)
        {
            // Solid fill in the background color, with a transparent pattern color.
            fill = new PatternFill(PatternType.Solid, ColorToTelerik(bg), ThemableColor.FromColor(Telerik.Documents.Media.Colors.Transparent));
        }

        var strikeColor = ColorToTelerik(ExcelColor.Gray);

        // Bold, italic and underline are only ever switched on, never cleared.
        return sel =>
        {
            sel.SetFontSize(sizeInPoints);
            sel.SetFontFamily(new ThemableFontFamily(fontName));
            if (isBold)
            {
                sel.SetIsBold(true);
            }

            if (isItalic)
            {
                sel.SetIsItalic(true);
            }

            if (isUnderline)
            {
                sel.SetUnderline(UnderlineType.Single);
            }

            if (foreColor != null)
            {
                sel.SetForeColor(foreColor);
            }

            if (fill != null)
            {
                sel.SetFill(fill);
            }

            // Strikeout is rendered as a gray single underline.
            if (isStrikeout)
            {
                // This runs after the foreground color is set, so for strikeout cells gray takes
                // precedence over the style color.
                sel.SetUnderline(UnderlineType.Single);
                if (strikeColor != null)
                {
                    sel.SetForeColor(strikeColor);
                }
            }
        };
    }

    /// <summary>
    /// Borders are cached by StyleId too, so colored copies with suffixed ids get their own entries
    /// even when their borders are the same.
    /// </summary>
    private void StyleCellBorders(CellSelection sel, Cell c)
    {
        if (c.Style == null || c.Style.Borders == null)
        {
            return;
        }

        var styleKey = !string.IsNullOrEmpty(c.Style.StyleId) ? c.Style.StyleId : "__default";
        if (!_borderAppliers.TryGetValue(styleKey, out var apply))
        {
            apply = BuildBorderApplier(c.Style.Borders);
            _borderAppliers[styleKey] = apply;
        }

        apply(sel);
    }

    /// <summary>
    /// When two entries target the same side, the later one wins. Both diagonal positions write the
    /// same diagonal border, so if both are present, each diagonal takes the line style of the last
    /// diagonal entry.
    /// </summary>
    private static System.Action<CellSelection> BuildBorderApplier(IEnumerable<Style.Border> borders)
    {
        // Spreadsheet exporter writes plain black borders regardless of the source Style.Color.

        var defaultColor = ThemableColor.FromColor(Telerik.Documents.Media.Colors.Black);
        CellBorder top = new CellBorder(CellBorderStyle.None, defaultColor);
        CellBorder bottom = new CellBorder(CellBorderStyle.None, defaultColor);
        CellBorder left = new CellBorder(CellBorderStyle.None, defaultColor);
        CellBorder right = new CellBorder(CellBorderStyle.None, defaultColor);
        var hasUp = false;
        var hasDown = false;
        CellBorder diagonal = new CellBorder(CellBorderStyle.None, defaultColor);

        foreach (var b in borders)
        {
            var style = MapBorderStyle(b.LineStyle);

            if (b.Position == Style.Border.Positions.Bottom)
            {
                bottom = new CellBorder(style, defaultColor);
            }
            else if (b.Position == Style.Border.Positions.DiagonalLeft)
            {
                diagonal = new CellBorder(style, defaultColor);
                hasUp = true;
            }
            else if (b.Position == Style.Border.Positions.DiagonalRight)
            {
                diagonal = new CellBorder(style, defaultColor);
                hasDown = true;
            }
            else if (b.Position == Style.Border.Positions.Left)
            {
                left = new CellBorder(style, defaultColor);
            }
            else if (b.Position == Style.Border.Positions.Right)
            {
                right = new CellBorder(style, defaultColor);
            }
            else if (b.Position == Style.Border.Positions.Top)
            {
                top = new CellBorder(style, defaultColor);
            }
        }

        var cellBorders = new CellBorders
        {
            Left = left,
            Top = top,
            Right = right,
            Bottom = bottom
        };

        if (hasUp)
        {
            cellBorders.DiagonalUp = diagonal;
        }

        if (hasDown)
        {
            cellBorders.DiagonalDown = diagonal;
        }

        return sel => sel.SetBorders(cellBorders);
    }

    /// <summary>
    /// Any line style not listed here maps to Thick.
    /// </summary>
    private static CellBorderStyle MapBorderStyle(Style.Border.LineStyles lineStyles)
    {
        if (lineStyles == Style.Border.LineStyles.Continuous)
        {
            return CellBorderStyle.Thin;
        }

        if (lineStyles == Style.Border.LineStyles.Dash)
        {
            return CellBorderStyle.Dashed;
        }

        if (lineStyles == Style.Border.LineStyles.DashDot)
        {
            return CellBorderStyle.DashDot;
        }

        if (lineStyles == Style.Border.LineStyles.DashDotDot)
        {
            return CellBorderStyle.DashDotDot;
        }

        if (lineStyles == Style.Border.LineStyles.Dot)
        {
            return CellBorderStyle.Dotted;
        }

        if (lineStyles == Style.Border.LineStyles.Double)
        {
            return CellBorderStyle.Double;
        }

        if (lineStyles == Style.Border.LineStyles.None)
        {
            return CellBorderStyle.None;
        }

        if (lineStyles == Style.Border.LineStyles.SlantDashDot)
        {
            return CellBorderStyle.SlantDashDot;
        }

        return CellBorderStyle.Thick;
    }

    /// <summary>
    /// Formats rows 0 to totalRows − 1 of the column; with zero rows, row 0 is still formatted.
    /// </summary>
    private void ApplyColumnFormats(Telerik.Windows.Documents.Spreadsheet.Model.Worksheet sheet, int totalRows)
    {
        foreach (var cf in this.ColumnFormats)
        {
            int colIndex = ColumnNameToIndex(cf.Column);
            if (colIndex >= 0)
            {
                // Invariant format (e.g. "#,##0.00") must be converted before passing
                // in — CellValueFormat has no option to reinterpret the pattern.
                var sel = sheet.Cells[0, colIndex, Math.Max(totalRows - 1, 0), colIndex];
                var cultureSpecificFormat = ToCultureSpecificNumberFormat(cf.NumberFormat);
                sel.SetFormat(new Telerik.Windows.Documents.Spreadsheet.Model.CellValueFormat(cultureSpecificFormat));
            }
        }
    }

    /// <summary>
    /// Example: "ab" becomes "AB"; A gives 1, then 1 × 26 + 2 = 28, and 28 − 1 returns index 27.
    /// </summary>
    private static int ColumnNameToIndex(string columnName)
    {
        // 'A' = 0, 'B' = 1, … 'Z' = 25, 'AA' = 26, etc. Anything bad returns -1.
        if (string.IsNullOrWhiteSpace(columnName))
        {
            return -1;
        }

        var index = 0;
        columnName = columnName.Trim().ToUpperInvariant();
        for (var i = 0; i < columnName.Length; i++)
        {
            var ch = columnName[i];
            if (ch < 'A' || ch > 'Z')
            {
                return -1;
            }

            index = index * 26 + (ch - 'A' + 1);
        }

        return index - 1;
    }

    /// <summary>
    /// Auto-fits columns and rows to content. Errors are ignored.
    /// </summary>
    private void TryAutoFit(Telerik.Windows.Documents.Spreadsheet.Model.Worksheet sheet, int totalRows = -1, int totalCols = -1)
    {
        // Because any exception is swallowed, a failure partway through leaves earlier columns
        // fitted and may leave rows unfitted.
        try
        {
            // Columns are processed independently of heights so callers can opt
            // into either, neither, or both via AutoFitColumns/AutoFitRows.
            if (AutoFitColumns)
            {
                // The -1 default falls back to the sheet's used range.
                var loopTotalCols = totalCols >= 0 ? totalCols : sheet.UsedCellRange.ColumnCount;
                var colStart = Math.Max(0, AutoFitColStart - 1);

                for (var col = colStart; col < loopTotalCols; col++)
                {
                    sheet.Columns[col].AutoFitWidth();
                }
            }

            if (AutoFitRows)
            {
                var loopTotalRows = totalRows >= 0 ? totalRows : sheet.UsedCellRange.RowCount;
                var rowStart = Math.Max(0, AutoFitRowStart - 1);

                for (var row = rowStart; row < loopTotalRows; row++)
                {
                    sheet.Rows[row].AutoFitHeight();
                }
            }
        }
        catch
        {
            /* ignore */
        }
    }

    /// <summary>
    /// The index refers to position in the cell list, not to a grid position.
    /// </summary>
    public Cell GetCell(int index)
    {
        return _cells[index];
    }

    public void SetCell(int index, Cell c)
    {
        _cells[index] = c;
    }

    public void SortCells()
    {
        _cells.Sort(new Cell.Sort());
    }

    public void AddCell(Cell c)
    {
        _cells.Add(c);
    }

    /// <summary>
    /// NodaTime dates and times are converted to DateTime because SetCellValue has no case for
    /// them.
    /// </summary>
    public void AddCell(int row, int column, object value, Style s, ExcelColor? foreground = null, ExcelColor? background = null)
    {
        Cell c = new Cell();

        switch (value)
        {
            case LocalDate date:
                c.Value = date.ToDateTime();
                break;

            case LocalTime time:
                c.Value = time.ToDateTime();
                break;

            default:
                c.Value = value;
                break;
        }

        // Colors go onto a copy, so the shared Style instance and the other cells that use it are
        // unaffected.
        if (background.HasValue || foreground.HasValue)
        {
            s = AddColorsToStyle(s, foreground, background);
        }

        c.Row = row;
        c.Column = column;
        c.Style = s;

        AddCell(c);
    }

    /// <summary>
    /// Shallow copy: Borders and Font are shared with the original. The color suffix gives the copy
    /// a distinct StyleId (for example "Body" becomes "Body_" plus the color text), so the caches
    /// do not hand it the uncolored appliers.
    /// </summary>
    private static Style AddColorsToStyle(Style originalStyle, ExcelColor? foreground, ExcelColor? background)
    {
        if (!background.HasValue && !foreground.HasValue)
        {
            return originalStyle;
        }

        var copyStyle = new Style
        {
            Background = originalStyle.Background,
            Borders = originalStyle.Borders,
            Color = originalStyle.Color,
            Font = originalStyle.Font,
            NullValueStyle = originalStyle.NullValueStyle,
            NumberFormat = originalStyle.NumberFormat,
            StyleId = originalStyle.StyleId
        };

        if (foreground.HasValue)
        {
            copyStyle.Color = foreground.Value;
            copyStyle.StyleId += GetColorName(foreground);
        }

        if (background.HasValue)
        {
            copyStyle.Background = background.Value;
            copyStyle.StyleId += GetColorName(background);
        }

        return copyStyle;
    }

    private static string GetColorName(ExcelColor? background)
    {
        return "_" + background.Value.ToString();
    }

    /// <summary>
    /// Must be called after adding cells once the size has been read; otherwise the grid arrays
    /// keep the old size, and a cell outside it makes the array writes throw.
    /// </summary>
    public void ResetArraySize()
    {
        this._size = new ArraySize(-1, -1);
    }

    /// <summary>
    /// Scans every cell for the largest Row and Column. With no cells, the size stays at (-1, -1),
    /// which callers clamp to zero.
    /// </summary>
    public ArraySize GetArraySize()
    {
        if (this._size.Rows == -1 || this._size.Rows == -1)
        {
            for (var i = 0; i < this._cells.Count; i++)
            {
                var c = this._cells[i];
                this._size.Columns = Math.Max(this._size.Columns, c.Column);
                this._size.Rows = Math.Max(this._size.Rows, c.Row);
            }
        }

        return this._size;
    }

    /// <summary>
    /// Returns a 0-based [row, column] array of values; positions with no cell stay null.
    /// </summary>
    public object[,] GetValueArray()
    {
        var size = GetArraySize();
        // ReSharper disable once MultiDimensionalArrayCanBeReplacedWithJaggedArray
        var retVal = (object[,])Array.CreateInstance(typeof(object), Math.Max(size.Rows, 0), Math.Max(size.Columns, 0));

        for (var i = 0; i < this._cells.Count; i++)
        {
            var cell = this._cells[i];
            retVal[cell.Row - 1, cell.Column - 1] = cell.Value;
        }

        return retVal;
    }

    /// <summary>
    /// Every row array is pre-created, so rows with no cells come back as arrays of nulls rather
    /// than being missing.
    /// </summary>
    public List<object[]> GetObjectsList()
    {
        var size = GetArraySize();
        var retVal = new List<object[]>();

        // Pre-create rows
        for (var j = 0; j < size.Rows; j++)
        {
            retVal.Add(new object[size.Columns]);
        }

        for (var i = 0; i < this._cells.Count; i++)
        {
            var cell = _cells[i];
            retVal[cell.Row - 1][cell.Column - 1] = cell.Value;
        }

        return retVal;
    }

    /// <summary>
    /// Gaps stay null, and ConvertToTelerikWorksheet skips those entries.
    /// </summary>
    public Cell[,] GetCellArray()
    {
        var size = GetArraySize();
        // ReSharper disable once MultiDimensionalArrayCanBeReplacedWithJaggedArray
        var retVal = (Cell[,])Array.CreateInstance(typeof(Cell), Math.Max(size.Rows, 0), Math.Max(size.Columns, 0));

        for (var i = 0; i < this._cells.Count; i++)
        {
            var cell = _cells[i];
            retVal[cell.Row - 1, cell.Column - 1] = cell;
        }

        return retVal;
    }

    /// <summary>
    /// Matches a dash followed by one or more digits at the very end of the format string.
    /// </summary>
    [GeneratedRegex(@"[-]\d+$")]
    private static partial Regex TrailingDashNumberRegex();

    /// <summary>
    /// Only the red, green and blue channels are carried over.
    /// </summary>
    private static ThemableColor ColorToTelerik(ExcelColor c)
        => new ThemableColor(Telerik.Documents.Media.Color.FromRgb(c.R, c.G, c.B));
}
