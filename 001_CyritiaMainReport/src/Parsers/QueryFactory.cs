/*
 * Builds Query objects with the full set of parser factories that a query's children may need,
 * passing itself as the query factory so that nested queries come from this same instance. Every
 * dependency is held as a Lazy and resolved only when Create runs. This is what allows it to take
 * IPageBreakFactory while PageBreakFactory takes IQueryFactory in return. One Create overload
 * returns an unparsed Query; the other also parses an XML node under a parent.
 */
using System.Xml;

namespace Cyritia.Main.Report.Parsers
{
    public class QueryFactory : IQueryFactory
	{
        private readonly Lazy<IHeaderFactory> _parsersHeaderFactory;
        private readonly Lazy<IDataSetFactory> _dataSetFactory;
        private readonly Lazy<IBlockFactory> _blockFactory;
        private readonly Lazy<IBarCodeFactory> _barCodeFactory;
        private readonly Lazy<IDataItemFactory> _dataItemFactory;
        private readonly Lazy<IPageBreakFactory> _pageBreakFactory;
        private readonly Lazy<IDataItemHeaderFactory> _dataItemHeaderFactory;
        private readonly Lazy<IDataItemSummaryFactory> _dataItemSummaryFactory;
        private readonly Lazy<IDataItemBlockSummaryFactory> _dataItemBlockSummaryFactory;
        private readonly Lazy<IImageFactory> _imageFactory;
        private readonly Lazy<IDataFactory> _dataFactory;

        /// <summary>
        /// Only the Lazy wrappers are stored here; resolving them in the constructor would require
        /// every dependency to exist already.
        /// </summary>
        public QueryFactory(Lazy<IHeaderFactory> parsersHeaderFactory, Lazy<IDataSetFactory> dataSetFactory, Lazy<IBlockFactory> blockFactory, Lazy<IBarCodeFactory> barCodeFactory, Lazy<IDataItemFactory> dataItemFactory, Lazy<IPageBreakFactory> pageBreakFactory, Lazy<IDataItemHeaderFactory> dataItemHeaderFactory, Lazy<IDataItemSummaryFactory> dataItemSummaryFactory, Lazy<IDataItemBlockSummaryFactory> dataItemBlockSummaryFactory, Lazy<IImageFactory> imageFactory, Lazy<IDataFactory> dataFactory)
        {
            _parsersHeaderFactory = parsersHeaderFactory;
            _dataSetFactory = dataSetFactory;
            _blockFactory = blockFactory;
            _barCodeFactory = barCodeFactory;
            _dataItemFactory = dataItemFactory;
            _pageBreakFactory = pageBreakFactory;
            _dataItemHeaderFactory = dataItemHeaderFactory;
            _dataItemSummaryFactory = dataItemSummaryFactory;
            _dataItemBlockSummaryFactory = dataItemBlockSummaryFactory;
            _imageFactory = imageFactory;
            _dataFactory = dataFactory;
        }

        public Query Create(Report report)
        {
            // Argument order follows Query's constructor, which starts with the header factory,
            // unlike PageBreak's constructor. The two factories' argument lists are therefore not
            // interchangeable.
            return new Query(_parsersHeaderFactory.Value, _dataSetFactory.Value, _blockFactory.Value, _barCodeFactory.Value, _dataItemFactory.Value, _pageBreakFactory.Value, this, _dataItemHeaderFactory.Value, _dataItemSummaryFactory.Value, _dataItemBlockSummaryFactory.Value, _imageFactory.Value, _dataFactory.Value, report);
        }

        public Query Create(Report report, Base parseParent, XmlNode n)
        {
            // Same as the overload above, except that the new Query also parses n under
            // parseParent before it is returned.
            return new Query(_parsersHeaderFactory.Value, _dataSetFactory.Value, _blockFactory.Value, _barCodeFactory.Value, _dataItemFactory.Value, _pageBreakFactory.Value, this, _dataItemHeaderFactory.Value, _dataItemSummaryFactory.Value, _dataItemBlockSummaryFactory.Value, _imageFactory.Value, _dataFactory.Value, report, parseParent, n);
        }
    }
}
