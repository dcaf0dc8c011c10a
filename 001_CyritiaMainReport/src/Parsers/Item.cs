/*
 * Parses a plain item element and emits one text item named by _name, either for drawn output
 * (PointF/SizeF) or for text output (Point/Size). Each path runs the base TextItem step first,
 * shifts the offset, and then combines the base size with the new item's size through MaximumSize.
 * When there is a row object, CheckCondition decides whether the item appears at all. A rejected
 * row returns a zero size, which discards the base size as well.
 */
using System.Collections.Generic;
using System.Xml;
using Microsoft.Maui.Graphics;

namespace Cyritia.Main.Report.Parsers
{
    public class Item : TextItem
	{
		public Item(Report report) : base(report)
		{ }
		public Item(Report report, Base parseParent, XmlNode n) : this(report)
		{
			ParseXML(parseParent, n);
		}

		/// <summary>
		/// Adds nothing beyond the base parse and always returns true.
		/// </summary>
		public override bool ParseXML(Base parseParent, XmlNode n)
		{
			base.ParseXML(parseParent, n);

			return true;
		}

		public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, System.Collections.Generic.Dictionary<string, object> blockSummaryKeyValues)
		{
            SizeF maximumSize = new SizeF();
			maximumSize = base.CreateReportItems(offset, itemList, blockSummaryKeyValues);

            //Only place in report where y can be adjusted.
            offset = AdjustOffset(offset);
            // With no row, the item is built with a null object.
            return MaximumSize(maximumSize, CreateReportTextItem(offset, itemList, null));
		}

		public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, object obj, System.Collections.Generic.Dictionary<string, object> blockSummaryKeyValues)
		{
            SizeF maximumSize = new SizeF();
			maximumSize = base.CreateReportItems(offset, itemList, obj, blockSummaryKeyValues);

            //Only place in report where y can be adjusted.
            offset = AdjustOffset(offset);

            if (CheckCondition(obj))
            {
                // Unlike the text-output path, this one passes the row object on to the item
                // builder.
                return MaximumSize(maximumSize, CreateReportTextItem(offset, itemList, obj));
            }

			return new SizeF(0, 0);
		}

		 private SizeF CreateReportTextItem(PointF offset, ReportItemList itemList, object obj)
		{
			return CreateReportItemText(_name, offset, obj, itemList);
		}

		public override Microsoft.Maui.Graphics.Size CreateTextItems(Microsoft.Maui.Graphics.Point offset, ReportItemList itemList, Dictionary<string, object> blockSummaryKeyValues)
		{
            Microsoft.Maui.Graphics.Size maximumSize = new Microsoft.Maui.Graphics.Size();

			maximumSize = base.CreateTextItems(offset, itemList, blockSummaryKeyValues);

            //Only place in report where y can be adjusted.
            offset = AdjustOffset(offset);
            return MaximumSize(maximumSize, CreateTextTextItem(offset, itemList));
		}

		public override Size CreateTextItems(Microsoft.Maui.Graphics.Point offset, ReportItemList itemList, object obj, Dictionary<string, object> blockSummaryKeyValues)
		{
            Size maximumSize = new Size();

			maximumSize = base.CreateTextItems(offset, itemList, obj, blockSummaryKeyValues);

            //Only place in report where y can be adjusted.
            offset = AdjustOffset(offset);

            if (CheckCondition(obj))
            {
                // Here the row object is only tested by CheckCondition and is not passed on; the
                // text item is built from _name alone.
                return MaximumSize(maximumSize, CreateTextTextItem(offset, itemList));
            }

			return new Size(0, 0);
		}

		private Size CreateTextTextItem(Microsoft.Maui.Graphics.Point offset, ReportItemList itemList)
		{
			return CreateTextItemText(_name, offset, itemList);
		}
	}
}
