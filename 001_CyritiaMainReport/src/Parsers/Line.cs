/*
 * Parses a line element and emits one ReportItemLine per call. The line sits at the adjusted
 * offset with the configured size, thickness, colour and dash style. With a row object, the line
 * appears only when CheckCondition accepts the row.
 */
using System.Collections.Generic;
using System.Xml;
using Microsoft.Maui.Graphics;
using Cyritia.Main.Report.Items;

namespace Cyritia.Main.Report.Parsers
{
    public class Line : LocationItem
	{
		public Line(Report report) : base(report)
		{ }
		public Line(Report report, Base parseParent, XmlNode n) : this(report)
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
            SizeF maximumSize = new SizeF();
			maximumSize = base.CreateReportItems(offset, itemList, blockSummaryKeyValues);

            //Only place in report where y can be adjusted.
            offset = AdjustOffset(offset);
            return MaximumSize(maximumSize, CreateReportItemLine(offset, itemList));
		}

		public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, object obj, System.Collections.Generic.Dictionary<string, object> blockSummaryKeyValues)
		{
			 SizeF maximumSize = new SizeF();
			maximumSize = base.CreateReportItems(offset, itemList, obj, blockSummaryKeyValues);

			//Only place in report where y can be adjusted.
			offset = AdjustOffset(offset);

            if (CheckCondition(obj))
            {
                return MaximumSize(maximumSize, CreateReportItemLine(offset, itemList));
            }

			// A rejected row contributes a zero size, discarding the base size as well.
			return new SizeF(0, 0);
		}

		/// <summary>
		/// Returns the configured _size rather than anything measured, so the line's layout
		/// footprint is exactly what the definition gives, whatever its location.
		/// </summary>
		private SizeF CreateReportItemLine(PointF location, ReportItemList itemList)
		{
            var item = new ReportItemLine
            {
                Location = location,
                Size = _size,
                Thickness = Thickness,
                ForeColor = _foreColor,
                DontPrint = _dontPrint,
				DashStyle = DashStyle
			};
            itemList.Add(item);
            return _size;
		}
	}
}
