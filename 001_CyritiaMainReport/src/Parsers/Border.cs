/*
 * A location item that adds a border during layout. Each CreateReportItems lets the base class lay
 * out at the original offset, adjusts the offset, adds the border through CreateReportItemBorder,
 * and combines both sizes with MaximumSize.
 */
using System.Collections.Generic;
using System.Xml;
using Microsoft.Maui.Graphics;

namespace Cyritia.Main.Report.Parsers
{
    public class Border : LocationItem
    {
        public Border(Report report) : base(report)
        {
        }

        public Border(Report report, Base parseParent, XmlNode n) : this(report)
        {
            ParseXML(parseParent, n);
        }
        public override bool ParseXML(Base parseParent, XmlNode n)
        {
            base.ParseXML(parseParent, n);
            return true;
        }

        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF size = new SizeF();
            size = base.CreateReportItems(offset, itemList, blockSummaryKeyValues);
            // The offset is adjusted only after the base call, so just the border is placed at the
            // adjusted position.
            offset = AdjustOffset(offset);
            return MaximumSize(size, CreateReportItemBorder(offset, itemList));
        }

        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, object obj, Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF size = new SizeF();
            size = base.CreateReportItems(offset, itemList, obj, blockSummaryKeyValues);
            offset = AdjustOffset(offset);
            // The data object goes only to the base call; the border itself is built from the item
            // list and the offset alone.
            return MaximumSize(size, CreateReportItemBorder(offset, itemList));
        }

    }
}
