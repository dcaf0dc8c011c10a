/*
 * A text item that first lays out its own text through TextItem and then appends a page-number
 * item whose pattern is the item's name. The graphical path (CreateReportItems) builds a
 * ReportItemPageNumber that takes its font, colour and height from the calculated font. The text
 * path (CreateTextItems) builds a TextItemPageNumber with a fixed black Courier New, size 8. In
 * both paths the base items are laid out at the original offset, the offset is then shifted with
 * AdjustOffset for the page-number item, and the larger of the two sizes is returned.
 */
using System.Xml;
using Microsoft.Maui.Graphics;
using Cyritia.Main.Report.Items;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Report.Parsers
{
    public class PageNumber : TextItem
	{
        public PageNumber(Report report) : base(report)
		{
		}

        public PageNumber(Report report, Base parseParent, XmlNode n) : this(report)
        {
            ParseXML(parseParent, n);
        }

        public override bool ParseXML(Base parseParent, XmlNode n)
        {
            base.ParseXML(parseParent, n);
            return true;
        }

        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, System.Collections.Generic.Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF size = default;

            size = base.CreateReportItems(offset, itemList, blockSummaryKeyValues);
            // The page-number item goes at the adjusted offset, whereas the base call above used
            // the unadjusted one.
            offset = AdjustOffset(offset);
            return MaximumSize(size, CreateReportItemPageNumber(offset, itemList));
        }

        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, object obj, System.Collections.Generic.Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF size = default;

            size = base.CreateReportItems(offset, itemList, obj, blockSummaryKeyValues);
            offset = AdjustOffset(offset);
            return MaximumSize(size, CreateReportItemPageNumber(offset, itemList));
        }

        private SizeF CreateReportItemPageNumber(PointF location, ReportItemList itemList)
        {
            ReportItemPageNumber itm = new ReportItemPageNumber();

	        // This overwrites the shared _size field with the height of one line in the calculated
	        // font. Later calls, including the text path, therefore see this height as well.
	        _size.Height = GetTextSize("I", _calculatedFont).Height;

            itm.Location = location;
            itm.ForeColor = _foreColor;
            itm.Size = _size;

            itm.FontName = _calculatedFont.Name;
            itm.FontSize = _calculatedFontSize;
            // Weights above 600 count as bold. For example, 700 is bold and 600 is not.
            itm.FontBold = _calculatedFont.Weight > 600;
            itm.FontItalic = _calculatedFont.StyleType == Microsoft.Maui.Graphics.FontStyleType.Italic;
            itm.FontUnderline = _calculatedFontStyle?.HasFlag(Cyritia.Drawing.FontStyle.Underline) == true;

            // _name is used both as the page-number pattern and as the item's name.
            itm.PageNumberPattern = _name;

            itm.Name = _name;
            itm.TextAlignment = Cyritia.Drawing.StringAlignment.Near;
            itm.DontPrint = _dontPrint;

            itemList.Add(itm);

            return _size;
        }

        public override Size CreateTextItems(Point offset, ReportItemList itemList, System.Collections.Generic.Dictionary<string, object> blockSummaryKeyValues)
        {
            Size size = default;

            size = base.CreateTextItems(offset, itemList, blockSummaryKeyValues);
            offset = AdjustOffset(offset);
            return MaximumSize(size, CreateTextItemPageNumber(offset, itemList));
        }

        public override Size CreateTextItems(Point offset, ReportItemList itemList, object obj, System.Collections.Generic.Dictionary<string, object> blockSummaryKeyValues)
        {
            Size size = default;

            size = base.CreateTextItems(offset, itemList, obj, blockSummaryKeyValues);
            offset = AdjustOffset(offset);
            return MaximumSize(size, CreateTextItemPageNumber(offset, itemList));
        }

        private Size CreateTextItemPageNumber(Point location, ReportItemList itemList)
        {
            TextItemPageNumber itm = new TextItemPageNumber();

            // A zero height is raised to 1 on the field itself, so no text page-number item is
            // emitted with zero height and later calls keep the 1.
            if (_size.Height == 0)
            {
                _size.Height = 1;
            }

            itm.Location = location;
            itm.ForeColor = Colors.Black;
            itm.Size = _size;

            itm.FontName = "Courier New";
            itm.FontSize = 8;

            itm.PageNumberPattern = _name;

            itm.Name = _name;
            itm.TextAlignment = Cyritia.Drawing.StringAlignment.Near;

            itemList.Add(itm);

            // Converted to the integer Size that the text layout path works with.
            return _size.ToSize();
        }
    }
}
