/*
 * A container for a report template that also reads page-level settings from its XML node after
 * the base container has parsed it. Missing settings fall back to defaults: not a text report, one
 * iteration, and a paper size of 210 by 297. Landscape is nullable and is given no default, so an
 * unset value can be told apart from false.
 */
using System.Xml;

namespace Cyritia.Main.Report.Parsers
{
    public class Template : ContainerItem
    {
        public bool TextReport { get; set; }

        /// <summary>
        /// Gets or sets the page iterations.
        /// </summary>
        /// <value>The page iterations.</value>
        public int Iterations { get; set; }

        public int PaperWidth { get; set; }
        public int PaperHeight { get; set; }
        public bool? Landscape { get; set; }

		public Template(IHeaderFactory parsersHeaderFactory, IDataSetFactory dataSetFactory, IBlockFactory blockFactory, IBarCodeFactory barCodeFactory, IDataItemFactory dataItemFactory, IPageBreakFactory pageBreakFactory, IQueryFactory parsersQueryFactory, IDataItemHeaderFactory dataItemHeaderFactory, IDataItemSummaryFactory dataItemSummaryFactory, IDataItemBlockSummaryFactory dataItemBlockSummaryFactory, IImageFactory imageFactory, IDataFactory dataFactory, Report report) 
            : base(dataItemBlockSummaryFactory, dataItemSummaryFactory, dataItemHeaderFactory, parsersQueryFactory, pageBreakFactory, dataItemFactory, barCodeFactory, blockFactory, dataSetFactory, parsersHeaderFactory, dataFactory, imageFactory, report)
        {
        }

        public Template(IHeaderFactory parsersHeaderFactory, IDataSetFactory dataSetFactory, IBlockFactory blockFactory, IBarCodeFactory barCodeFactory, IDataItemFactory dataItemFactory, IPageBreakFactory pageBreakFactory, IQueryFactory parsersQueryFactory, IDataItemHeaderFactory dataItemHeaderFactory, IDataItemSummaryFactory dataItemSummaryFactory, IDataItemBlockSummaryFactory dataItemBlockSummaryFactory, IImageFactory imageFactory, IDataFactory dataFactory, Report report, Base parseParent, XmlNode n) : this(parsersHeaderFactory, dataSetFactory, blockFactory, barCodeFactory, dataItemFactory, pageBreakFactory, parsersQueryFactory, dataItemHeaderFactory, dataItemSummaryFactory, dataItemBlockSummaryFactory, imageFactory, dataFactory, report)
        {
            // Parsing runs after the chained constructor has set up the base container.
            ParseXML(parseParent, n);
        }

        public override bool ParseXML(Base parseParent, XmlNode n)
        {
            // The base parse runs first, and the page settings are then read from the same node.
            base.ParseXML(parseParent, n);

            TextReport = GetNodeValueOrDefault(n, "textreport", false);
            Iterations = GetNodeValueOrDefault(n, "iterations", 1);
            PaperWidth = GetNodeValueOrDefault(n, "paperwidth", 210);
            PaperHeight = GetNodeValueOrDefault(n, "paperheight", 297);
            // No default is passed here, unlike the settings above, so Landscape may stay null.
            Landscape = GetNodeBoolValueOrNull(n, "landscape");

            return true;
        }
    }
}
