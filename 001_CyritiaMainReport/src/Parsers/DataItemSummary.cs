/*
 * Defines a report summary section that is a QueryContainer with no behaviour of its own, together
 * with the factory that builds it. Its XML constructor stores the dependencies through the
 * report-only constructor and then parses the node with the inherited ParseXML, so all parsing and
 * rendering come from QueryContainer. DataItemSummaryFactory mirrors the header factory: it
 * resolves each Lazy dependency when Create runs and passes itself as the summary dependency.
 */
using System;
using System.Xml;

using Microsoft.Maui.Graphics;

namespace Cyritia.Main.Report.Parsers
{
    public class DataItemSummary : QueryContainer
    {
        /// <summary>
        /// Creates an unparsed summary. QueryContainer takes the factories in a different order
        /// from this constructor's parameters, so both lists must change together when a dependency
        /// is added.
        /// </summary>
        public DataItemSummary(
            IHeaderFactory parsersHeaderFactory,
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
            Report report)
            : base(dataItemBlockSummaryFactory, dataItemSummaryFactory, dataItemHeaderFactory,
                     parsersQueryFactory, pageBreakFactory, dataItemFactory, barCodeFactory,
                     blockFactory, dataSetFactory, parsersHeaderFactory, dataFactory,
                     imageFactory, report)
        {
        }

        /// <summary>
        /// Chains to the report-only constructor so the base is fully set up before ParseXML runs.
        /// ParseXML is not overridden here, so QueryContainer's parsing runs unchanged.
        /// </summary>
        public DataItemSummary(
            IHeaderFactory parsersHeaderFactory,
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
            Base parseParent,
            XmlNode n)
            : this(parsersHeaderFactory, dataSetFactory, blockFactory, barCodeFactory,
                     dataItemFactory, pageBreakFactory, parsersQueryFactory, dataItemHeaderFactory,
                     dataItemSummaryFactory, dataItemBlockSummaryFactory, imageFactory, dataFactory, report)
        {
            ParseXML(parseParent, n);
        }
    }

    /// <summary>
    /// Holds Lazy dependencies, including the header factory, which itself holds a Lazy summary
    /// factory. Deferring Value until Create lets the two factories be built while depending on
    /// each other.
    /// </summary>
    public class DataItemSummaryFactory : IDataItemSummaryFactory
    {
        readonly Lazy<IHeaderFactory> _parsersHeaderFactory;
        readonly Lazy<IDataSetFactory> _dataSetFactory;
        readonly Lazy<IBlockFactory> _blockFactory;
        readonly Lazy<IBarCodeFactory> _barCodeFactory;
        readonly Lazy<IDataItemFactory> _dataItemFactory;
        readonly Lazy<IPageBreakFactory> _pageBreakFactory;
        readonly Lazy<IQueryFactory> _parsersQueryFactory;
        readonly Lazy<IDataItemHeaderFactory> _dataItemHeaderFactory;
        readonly Lazy<IDataItemBlockSummaryFactory> _dataItemBlockSummaryFactory;
        readonly Lazy<IImageFactory> _imageFactory;
        readonly Lazy<IDataFactory> _dataFactory;

        /// <summary>
        /// Only stores the wrappers and creates no factory here, so none of them needs to be
        /// resolvable when this factory is constructed.
        /// </summary>
        public DataItemSummaryFactory(
            Lazy<IHeaderFactory> parsersHeaderFactory,
            Lazy<IDataSetFactory> dataSetFactory,
            Lazy<IBlockFactory> blockFactory,
            Lazy<IBarCodeFactory> barCodeFactory,
            Lazy<IDataItemFactory> dataItemFactory,
            Lazy<IPageBreakFactory> pageBreakFactory,
            Lazy<IQueryFactory> parsersQueryFactory,
            Lazy<IDataItemHeaderFactory> dataItemHeaderFactory,
            Lazy<IDataItemBlockSummaryFactory> dataItemBlockSummaryFactory,
            Lazy<IImageFactory> imageFactory,
            Lazy<IDataFactory> dataFactory)
        {
            _parsersHeaderFactory = parsersHeaderFactory;
            _dataSetFactory = dataSetFactory;
            _blockFactory = blockFactory;
            _barCodeFactory = barCodeFactory;
            _dataItemFactory = dataItemFactory;
            _pageBreakFactory = pageBreakFactory;
            _parsersQueryFactory = parsersQueryFactory;
            _dataItemHeaderFactory = dataItemHeaderFactory;
            _dataItemBlockSummaryFactory = dataItemBlockSummaryFactory;
            _imageFactory = imageFactory;
            _dataFactory = dataFactory;
        }

        /// <summary>
        /// Passes this instance in the summary-factory position, so every summary it creates refers
        /// back to the same factory. No XML is read on this path.
        /// </summary>
        public DataItemSummary Create(Report report)
        {
            return new DataItemSummary(_parsersHeaderFactory.Value, _dataSetFactory.Value,
                _blockFactory.Value, _barCodeFactory.Value, _dataItemFactory.Value,
                _pageBreakFactory.Value, _parsersQueryFactory.Value, _dataItemHeaderFactory.Value,
                this, _dataItemBlockSummaryFactory.Value, _imageFactory.Value, _dataFactory.Value, report);
        }

        /// <summary>
        /// Creates and parses in one step. The Lazy values are created on first access, and later
        /// Create calls reuse the same instances.
        /// </summary>
        public DataItemSummary Create(Report report, Base parseParent, XmlNode n)
        {
            return new DataItemSummary(_parsersHeaderFactory.Value, _dataSetFactory.Value,
                _blockFactory.Value, _barCodeFactory.Value, _dataItemFactory.Value,
                _pageBreakFactory.Value, _parsersQueryFactory.Value, _dataItemHeaderFactory.Value,
                this, _dataItemBlockSummaryFactory.Value, _imageFactory.Value, _dataFactory.Value,
                report, parseParent, n);
        }
    }
}
