/*
 * Creates Header parser nodes and supplies each one with the factories it needs for nested
 * content. Dependencies are stored as Lazy and resolved only inside Create. DataSetFactory holds a
 * Lazy of this factory in the same way, so neither has to be resolved while the other is being
 * constructed. The factory passes itself in as the header factory for the new node.
 */
using System;
using System.Xml;
using Cyritia.Main.Report.Parsers.Other;

namespace Cyritia.Main.Report.Parsers
{
    public class HeaderFactory : IHeaderFactory
    {
        /// <summary>
        /// Resolving any of these in the constructor would undo the lazy wiring, because a Header
        /// needs the data set factory, and that factory's own construction takes a Lazy of this
        /// one.
        /// </summary>
        private readonly Lazy<IDataSetFactory> _dataSetFactory;
        private readonly Lazy<IBlockFactory> _blockFactory;
        private readonly Lazy<IBarCodeFactory> _barCodeFactory;
        private readonly Lazy<IDataItemFactory> _dataItemFactory;
        private readonly Lazy<IPageBreakFactory> _pageBreakFactory;
        private readonly Lazy<IQueryFactory> _parsersQueryFactory;
        private readonly Lazy<IDataItemHeaderFactory> _dataItemHeaderFactory;
        private readonly Lazy<IDataItemSummaryFactory> _dataItemSummaryFactory;
        private readonly Lazy<IDataItemBlockSummaryFactory> _dataItemBlockSummaryFactory;
        private readonly Lazy<IImageFactory> _imageFactory;
        private readonly Lazy<IDataFactory> _dataFactory;

        public HeaderFactory(Lazy<IDataSetFactory> dataSetFactory, Lazy<IBlockFactory> blockFactory, Lazy<IBarCodeFactory> barCodeFactory, Lazy<IDataItemFactory> dataItemFactory, Lazy<IPageBreakFactory> pageBreakFactory, Lazy<IQueryFactory> parsersQueryFactory, Lazy<IDataItemHeaderFactory> dataItemHeaderFactory, Lazy<IDataItemSummaryFactory> dataItemSummaryFactory, Lazy<IDataItemBlockSummaryFactory> dataItemBlockSummaryFactory, Lazy<IImageFactory> imageFactory, Lazy<IDataFactory> dataFactory)
        {
            _dataSetFactory = dataSetFactory;
            _blockFactory = blockFactory;
            _barCodeFactory = barCodeFactory;
            _dataItemFactory = dataItemFactory;
            _pageBreakFactory = pageBreakFactory;
            _parsersQueryFactory = parsersQueryFactory;
            _dataItemHeaderFactory = dataItemHeaderFactory;
            _dataItemSummaryFactory = dataItemSummaryFactory;
            _dataItemBlockSummaryFactory = dataItemBlockSummaryFactory;
            _imageFactory = imageFactory;
            _dataFactory = dataFactory;
        }

        /// <summary>
        /// Returns an unparsed header for the given report. Each Lazy is resolved on this call, so
        /// the first Create is where a failing dependency throws.
        /// </summary>
        public Header Create(Report report)
        {
            return new Header(this, _dataSetFactory.Value, _blockFactory.Value, _barCodeFactory.Value, _dataItemFactory.Value, _pageBreakFactory.Value, _parsersQueryFactory.Value, _dataItemHeaderFactory.Value, _dataItemSummaryFactory.Value, _dataItemBlockSummaryFactory.Value, _imageFactory.Value, _dataFactory.Value, report);
        }

        /// <summary>
        /// In this parsing overload the Header constructor reads the XML node right after it has
        /// wired its dependencies.
        /// </summary>
        public Header Create(Report report, Base parseParent, XmlNode n)
        {
            return new Header(this, _dataSetFactory.Value, _blockFactory.Value, _barCodeFactory.Value, _dataItemFactory.Value, _pageBreakFactory.Value, _parsersQueryFactory.Value, _dataItemHeaderFactory.Value, _dataItemSummaryFactory.Value, _dataItemBlockSummaryFactory.Value, _imageFactory.Value, _dataFactory.Value, report, parseParent, n);
        }
    }
}
