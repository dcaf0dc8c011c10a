/*
 * Represents a page-break element read from report XML, adding only a break type (page start or
 * page end) to the aligned container it derives from. The second constructor first builds the
 * object through the first one, then parses the node. ParseXML runs the base parsing first and
 * then reads the "type" value. Any value other than the two known strings gives PageEnd.
 */
using System.Xml;
using Microsoft.Maui.Graphics;

namespace Cyritia.Main.Report.Parsers
{
    public class PageBreak : AlignedContainerItem
	{
        public enum PageBreakTypes
        {
            PageStart, PageEnd
        }

        /// <summary>
        /// Until ParseXML runs, this holds the enum's default value, PageStart (its first member),
        /// not PageEnd.
        /// </summary>
        protected PageBreakTypes _pageBreakType;
        public PageBreakTypes PageBreakType
        {
            get => _pageBreakType;
			set => _pageBreakType = value;
		}

		/// <summary>
		/// Constructor
		/// </summary>
        public PageBreak(IDataItemBlockSummaryFactory dataItemBlockSummaryFactory, IDataItemSummaryFactory dataItemSummaryFactory, IDataItemHeaderFactory dataItemHeaderFactory, IQueryFactory parsersQueryFactory, IPageBreakFactory pageBreakFactory, IDataItemFactory dataItemFactory, IBarCodeFactory barCodeFactory, IBlockFactory blockFactory, IDataSetFactory dataSetFactory, IHeaderFactory parsersHeaderFactory, IDataFactory dataFactory, IImageFactory imageFactory, Cyritia.Main.Report.Report report) 
            : base(parsersHeaderFactory, dataSetFactory, blockFactory, barCodeFactory, dataItemFactory, pageBreakFactory, parsersQueryFactory, dataItemHeaderFactory, dataItemSummaryFactory, dataItemBlockSummaryFactory, imageFactory, dataFactory, report)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PageBreak(IDataItemBlockSummaryFactory dataItemBlockSummaryFactory, IDataItemSummaryFactory dataItemSummaryFactory, IDataItemHeaderFactory dataItemHeaderFactory, IQueryFactory parsersQueryFactory, IPageBreakFactory pageBreakFactory, IDataItemFactory dataItemFactory, IBarCodeFactory barCodeFactory, IBlockFactory blockFactory, IDataSetFactory dataSetFactory, IHeaderFactory parsersHeaderFactory, IDataFactory dataFactory, IImageFactory imageFactory, Cyritia.Main.Report.Report report, Base parseParent, XmlNode n) 
            : this (dataItemBlockSummaryFactory, dataItemSummaryFactory, dataItemHeaderFactory, parsersQueryFactory, pageBreakFactory, dataItemFactory, barCodeFactory, blockFactory, dataSetFactory, parsersHeaderFactory, dataFactory, imageFactory, report)
        {
            // Parsing runs after the chained constructor, so the factories and report handed to
            // the base are in place before the node is read.
            ParseXML(parseParent, n);
        }

        private static PageBreakTypes GetPageBreakType(XmlNode n)
        {
            // Matching uses the exact strings below. Example: "pagestart" gives PageStart, while
            // "pageend", the "pageend" default passed here, or any other string such as "break"
            // all give PageEnd.
            switch (GetNodeValueOrDefault(n, "type", "pageend"))
            {
                case "pagestart":
                    return PageBreakTypes.PageStart;
                case "pageend":
                    return PageBreakTypes.PageEnd;
                default:
                    return PageBreakTypes.PageEnd;
            }
        }

        /// <summary>
        /// ParseXML the XML node.
        /// </summary>
        /// <param name="n">XML node.</param>
        public override bool ParseXML(Base parseParent, XmlNode n)
        {
            base.ParseXML(parseParent, n);

            // This is read after the base call has finished with the same node, and the method
            // then reports success unconditionally.
            _pageBreakType = GetPageBreakType(n);

            return true;
        }
    }
}
