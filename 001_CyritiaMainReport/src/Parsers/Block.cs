/*
 * A container element with no attributes of its own. It hands every child element factory to
 * ContainerItem, and each CreateReportItems passes its declared Size, together with the size that
 * the base layout returns, to MaximumSize.
 */
using Microsoft.Maui.Graphics;
using System.Collections.Generic;
using System.Xml;

namespace Cyritia.Main.Report.Parsers
{
    public class Block : ContainerItem
    {
        /// <summary>
        /// The base call lists the factories in a different order from these parameters, so a new
        /// factory must be added in the matching position of both lists.
        /// </summary>
        public Block(IHeaderFactory parsersHeaderFactory,
            IDataSetFactory dataSetFactory,
            IBlockFactory blockFactory,
            IBarCodeFactory barCodeFactory,
            IDataItemFactory dataItemFactory,
            IPageBreakFactory pageBreakFactory,
            IQueryFactory parsersQueryFactory,
            IDataItemHeaderFactory dataItemHeaderFactory,
            IDataItemSummaryFactory dataItemSummaryFactory,
            IDataItemBlockSummaryFactory dataItemBlockSummaryFactory,
            IImageFactory imageFactory,
            IDataFactory dataFactory,
            Report report) : base(dataItemBlockSummaryFactory, dataItemSummaryFactory, dataItemHeaderFactory, parsersQueryFactory, pageBreakFactory, dataItemFactory, barCodeFactory, blockFactory, dataSetFactory, parsersHeaderFactory, dataFactory, imageFactory, report)
        {
        }

        /// <summary>
        /// Chains to the plain constructor so that every factory is in place before ParseXML reads
        /// the node.
        /// </summary>
        public Block(IHeaderFactory parsersHeaderFactory,
            IDataSetFactory dataSetFactory,
            IBlockFactory blockFactory,
            IBarCodeFactory barCodeFactory,
            IDataItemFactory dataItemFactory,
            IPageBreakFactory pageBreakFactory,
            IQueryFactory parsersQueryFactory,
            IDataItemHeaderFactory dataItemHeaderFactory,
            IDataItemSummaryFactory dataItemSummaryFactory,
            IDataItemBlockSummaryFactory dataItemBlockSummaryFactory,
            IImageFactory imageFactory,
            IDataFactory dataFactory,
            Report report,
            Base parseParent, XmlNode n) : this(parsersHeaderFactory,
            dataSetFactory, blockFactory, barCodeFactory, dataItemFactory, pageBreakFactory, parsersQueryFactory,
            dataItemHeaderFactory, dataItemSummaryFactory, dataItemBlockSummaryFactory, imageFactory, dataFactory, report)
        {
            ParseXML(parseParent, n);
        }


        /// <summary>
        /// Returns true whatever the base parse reports.
        /// </summary>
        public override bool ParseXML(Base parseParent, XmlNode n)
        {
            base.ParseXML(parseParent, n);
            return true;
        }

        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, object obj, Dictionary<string, object> blockSummaryKeyValues)
        {
            // The declared Size goes into the result even when the children report a smaller area.
            return MaximumSize(Size, base.CreateReportItems(offset, itemList, obj, blockSummaryKeyValues));
        }

        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, Dictionary<string, object> blockSummaryKeyValues)
        {
            return MaximumSize(Size, base.CreateReportItems(offset, itemList, blockSummaryKeyValues));
        }
    }
}
