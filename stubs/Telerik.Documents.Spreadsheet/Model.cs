// Stands in for the spreadsheet model of Telerik Document Processing
// (Telerik.Windows.Documents.Spreadsheet.Model), as far as the Excel exporter uses it. The
// workbook is a ClosedXML workbook; each call hands on to it.
using ClosedXML.Excel;
using Telerik.Documents.Common.Model;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public class Workbook
    {
        public Workbook()
        {
            Worksheets = new WorksheetCollection(this);
        }

        internal XLWorkbook XLWorkbook { get; } = new();

        public WorksheetCollection Worksheets { get; }
    }

    public class WorksheetCollection
    {
        private readonly Workbook _workbook;

        internal WorksheetCollection(Workbook workbook)
        {
            _workbook = workbook;
        }

        public Worksheet Add() => new(_workbook.XLWorkbook.Worksheets.Add());
    }

    public class Worksheet
    {
        internal Worksheet(IXLWorksheet sheet)
        {
            Sheet = sheet;
            Cells = new Cells(sheet);
        }

        internal IXLWorksheet Sheet { get; }

        public string Name
        {
            get => Sheet.Name;
            set => Sheet.Name = value;
        }

        public Cells Cells { get; }

        /// <summary>
        /// Null on an empty sheet.
        /// </summary>
        public CellRange UsedCellRange => Sheet.RangeUsed() is { } r
            ? new CellRange(new CellIndex(r.FirstRow().RowNumber() - 1, r.FirstColumn().ColumnNumber() - 1),
                            new CellIndex(r.LastRow().RowNumber() - 1, r.LastColumn().ColumnNumber() - 1))
            : null;

        public ColumnCollection Columns => new(Sheet);

        public RowCollection Rows => new(Sheet);
    }

    /// <summary>
    /// Zero-based indexes.
    /// </summary>
    public class ColumnCollection(IXLWorksheet sheet)
    {
        public Column this[int index] => new(sheet.Column(index + 1));
    }

    public class RowCollection(IXLWorksheet sheet)
    {
        public Row this[int index] => new(sheet.Row(index + 1));
    }

    public class Column(IXLColumn column)
    {
        public void AutoFitWidth() => column.AdjustToContents();
    }

    public class Row(IXLRow row)
    {
        public void AutoFitHeight() => row.AdjustToContents();
    }

    /// <summary>
    /// Zero-based row and column indexes.
    /// </summary>
    public class Cells(IXLWorksheet sheet)
    {
        public CellSelection this[int rowIndex, int columnIndex] => this[rowIndex, columnIndex, rowIndex, columnIndex];

        public CellSelection this[int fromRowIndex, int fromColumnIndex, int toRowIndex, int toColumnIndex]
            => new(sheet.Range(fromRowIndex + 1, fromColumnIndex + 1, toRowIndex + 1, toColumnIndex + 1));
    }

    public record CellIndex(int RowIndex, int ColumnIndex);

    public class CellRange(CellIndex fromIndex, CellIndex toIndex)
    {
        public CellIndex FromIndex { get; } = fromIndex;
        public CellIndex ToIndex { get; } = toIndex;
        public int RowCount => ToIndex.RowIndex - FromIndex.RowIndex + 1;
        public int ColumnCount => ToIndex.ColumnIndex - FromIndex.ColumnIndex + 1;
    }

    public interface ICellValue
    {
        internal XLCellValue Value { get; }
    }

    public class TextCellValue(string text) : ICellValue
    {
        XLCellValue ICellValue.Value => text;
    }

    public static class CellValueFactory
    {
        public static ICellValue CreateTextCellValue(string text) => new TextCellValue(text);
    }

    public class CellValueFormat(string formatString)
    {
        public string FormatString { get; } = formatString;
    }

    public enum UnderlineType
    {
        None,
        Single
    }

    public enum PatternType
    {
        Solid
    }

    public interface IFill
    {
    }

    public class PatternFill(PatternType patternType, ThemableColor patternColor, ThemableColor backgroundColor) : IFill
    {
        public PatternType PatternType { get; } = patternType;
        public ThemableColor PatternColor { get; } = patternColor;
        public ThemableColor BackgroundColor { get; } = backgroundColor;
    }

    public enum CellBorderStyle
    {
        None,
        Thin,
        Thick,
        Dashed,
        Dotted,
        Double,
        DashDot,
        DashDotDot,
        SlantDashDot
    }

    public class CellBorder(CellBorderStyle style, ThemableColor color)
    {
        public CellBorderStyle Style { get; } = style;
        public ThemableColor Color { get; } = color;
    }

    public class CellBorders
    {
        public CellBorder Left { get; set; }
        public CellBorder Top { get; set; }
        public CellBorder Right { get; set; }
        public CellBorder Bottom { get; set; }
        public CellBorder DiagonalUp { get; set; }
        public CellBorder DiagonalDown { get; set; }
    }

    public class CellSelection
    {
        private readonly IXLRange _range;

        internal CellSelection(IXLRange range)
        {
            _range = range;
        }

        /// <summary>
        /// ClosedXML stores the string as plain text, so "12" or "=A1" stays text. Telerik instead
        /// parses the string into a number, date, boolean or formula where it can.
        /// </summary>
        public void SetValue(string value) => _range.Value = value;
        public void SetValue(ICellValue value) => _range.Value = value.Value;
        public void SetValue(DateTime value) => _range.Value = value;
        public void SetValue(bool value) => _range.Value = value;
        public void SetValue(double value) => _range.Value = value;

        public void SetFormat(CellValueFormat format) => _range.Style.NumberFormat.Format = format.FormatString;
        public void SetFontFamily(ThemableFontFamily fontFamily) => _range.Style.Font.FontName = fontFamily.FamilyName;

        /// <summary>
        /// The size is in device-independent pixels (96 per inch), as Telerik's; xlsx takes points.
        /// </summary>
        public void SetFontSize(double size) => _range.Style.Font.FontSize = size * 72.0 / 96.0;

        public void SetIsBold(bool value) => _range.Style.Font.Bold = value;
        public void SetIsItalic(bool value) => _range.Style.Font.Italic = value;

        public void SetUnderline(UnderlineType underline)
            => _range.Style.Font.Underline = underline == UnderlineType.Single ? XLFontUnderlineValues.Single : XLFontUnderlineValues.None;

        public void SetForeColor(ThemableColor color) => _range.Style.Font.FontColor = color.ToXLColor();

        public void SetFill(IFill fill)
        {
            if (fill is PatternFill { PatternType: PatternType.Solid } p)
            {
                _range.Style.Fill.PatternType = XLFillPatternValues.Solid;
                _range.Style.Fill.BackgroundColor = p.PatternColor.ToXLColor();
            }
        }

        public void SetBorders(CellBorders borders)
        {
            var b = _range.Style.Border;
            Set(borders.Left, s => b.LeftBorder = s, c => b.LeftBorderColor = c);
            Set(borders.Top, s => b.TopBorder = s, c => b.TopBorderColor = c);
            Set(borders.Right, s => b.RightBorder = s, c => b.RightBorderColor = c);
            Set(borders.Bottom, s => b.BottomBorder = s, c => b.BottomBorderColor = c);
            Set(borders.DiagonalUp ?? borders.DiagonalDown, s => b.DiagonalBorder = s, c => b.DiagonalBorderColor = c);
            b.DiagonalUp = borders.DiagonalUp != null;
            b.DiagonalDown = borders.DiagonalDown != null;
        }

        private static void Set(CellBorder border, Action<XLBorderStyleValues> setStyle, Action<XLColor> setColor)
        {
            if (border == null)
            {
                return;
            }
            setStyle(border.Style switch
            {
                CellBorderStyle.Thin => XLBorderStyleValues.Thin,
                CellBorderStyle.Thick => XLBorderStyleValues.Thick,
                CellBorderStyle.Dashed => XLBorderStyleValues.Dashed,
                CellBorderStyle.Dotted => XLBorderStyleValues.Dotted,
                CellBorderStyle.Double => XLBorderStyleValues.Double,
                CellBorderStyle.DashDot => XLBorderStyleValues.DashDot,
                CellBorderStyle.DashDotDot => XLBorderStyleValues.DashDotDot,
                CellBorderStyle.SlantDashDot => XLBorderStyleValues.SlantDashDot,
                _ => XLBorderStyleValues.None
            });
            setColor(border.Color.ToXLColor());
        }
    }
}
