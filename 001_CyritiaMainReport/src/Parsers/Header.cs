/*
 * Parses a header section and expands it into report items or text items, choosing which data to
 * bind. When the header's source is Object and the report carries a DataObject, it calls the
 * QueryContainer base with that object; otherwise it runs the base overload that takes no object.
 * The overloads that receive an object discard it and re-enter the object-less ones. As a result a
 * header binds to report-level data, never to a row object passed in by a caller.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.Maui.Graphics;
using Cyritia.Main.Report.Parsers.Other;
using Cyritia.Main.Report.Items;

namespace Cyritia.Main.Report.Parsers
{
    public class Header : QueryContainer
    {
        /// <summary>
        /// Builds an unparsed header. The factories go to QueryContainer in a different order from
        /// the one they arrive in here, so adding a dependency means matching the base
        /// constructor's parameter order.
        /// </summary>
        public Header(IHeaderFactory parsersHeaderFactory, IDataSetFactory dataSetFactory, IBlockFactory blockFactory, IBarCodeFactory barCodeFactory, IDataItemFactory dataItemFactory, IPageBreakFactory pageBreakFactory, IQueryFactory parsersQueryFactory, IDataItemHeaderFactory dataItemHeaderFactory, IDataItemSummaryFactory dataItemSummaryFactory, IDataItemBlockSummaryFactory dataItemBlockSummaryFactory, IImageFactory imageFactory, IDataFactory dataFactory, Report report) : base(dataItemBlockSummaryFactory, dataItemSummaryFactory, dataItemHeaderFactory, parsersQueryFactory, pageBreakFactory, dataItemFactory, barCodeFactory, blockFactory, dataSetFactory, parsersHeaderFactory, dataFactory, imageFactory, report)
        { }
        /// <summary>
        /// This parsing constructor wires the dependencies through the first constructor and then
        /// reads the XML node, so ParseXML runs only after every base field is set.
        /// </summary>
        public Header(IHeaderFactory parsersHeaderFactory, IDataSetFactory dataSetFactory, IBlockFactory blockFactory, IBarCodeFactory barCodeFactory, IDataItemFactory dataItemFactory, IPageBreakFactory pageBreakFactory, IQueryFactory parsersQueryFactory, IDataItemHeaderFactory dataItemHeaderFactory, IDataItemSummaryFactory dataItemSummaryFactory, IDataItemBlockSummaryFactory dataItemBlockSummaryFactory, IImageFactory imageFactory, IDataFactory dataFactory, Report report, Base parseParent, XmlNode n) : this(parsersHeaderFactory, dataSetFactory, blockFactory, barCodeFactory, dataItemFactory, pageBreakFactory, parsersQueryFactory, dataItemHeaderFactory, dataItemSummaryFactory, dataItemBlockSummaryFactory, imageFactory, dataFactory, report)
        {
            ParseXML(parseParent, n);
        }

        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF maximumSize = new SizeF();
            // Both tests are needed: with a source of Object but no DataObject, the code falls
            // back to the object-less path instead of passing null down.
            if (_source == DataSources.Object && _report.DataObject != null)
            {
                maximumSize = base.CreateReportItems(offset, itemList, _report.DataObject, blockSummaryKeyValues);
            }
            else
            {
                maximumSize = base.CreateReportItems(offset, itemList, blockSummaryKeyValues);
            }

            //Only place in report where y can be adjusted.
            offset = AdjustOffset(offset);
            return maximumSize;
        }

        /// <summary>
        /// The obj argument is ignored. Whatever row object a caller passes, the header renders
        /// from _report.DataObject or from no object at all.
        /// </summary>
        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, object obj, Dictionary<string, object> blockSummaryKeyValues)
        {
            return CreateReportItems(offset, itemList, blockSummaryKeyValues);
        }

        /// <summary>
        /// This is the text-output counterpart of CreateReportItems. It uses Point and Size in
        /// place of PointF and SizeF but makes the same choice of data source.
        /// </summary>
        public override Size CreateTextItems(Point offset, ReportItemList itemList, Dictionary<string, object> blockSummaryKeyValues)
        {
            Size maximumSize = new Size();
            if (_source == DataSources.Object && _report.DataObject != null)
            {
                maximumSize = base.CreateTextItems(offset, itemList, _report.DataObject, blockSummaryKeyValues);
            }
            else
            {
                maximumSize = base.CreateTextItems(offset, itemList, blockSummaryKeyValues);
            }

            //Only place in report where y can be adjusted.
            offset = AdjustOffset(offset);
            return maximumSize;
        }

        public override Size CreateTextItems(Point offset, ReportItemList itemList, object obj, Dictionary<string, object> blockSummaryKeyValues)
        {
            return CreateTextItems(offset, itemList, blockSummaryKeyValues);
        }
    }
}
