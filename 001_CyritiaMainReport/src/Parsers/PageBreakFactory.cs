/*
 * Builds PageBreak objects, handing each one the sibling parser factories it needs and passing
 * itself as the page-break factory. Every dependency is held as a Lazy and resolved with .Value
 * only inside Create. This lets this factory take IQueryFactory while QueryFactory takes
 * IPageBreakFactory back, without either needing the other to exist when it is constructed. One
 * Create overload returns an unparsed PageBreak; the other also parses the given XML node under
 * the given parent.
 */
using System.Xml;

namespace Cyritia.Main.Report.Parsers
{
    public class PageBreakFactory : IPageBreakFactory
	{
        private readonly Lazy<IDataItemBlockSummaryFactory> _dataItemBlockSummaryFactory;
        private readonly Lazy<IDataItemSummaryFactory> _dataItemSummaryFactory;
        private readonly Lazy<IDataItemHeaderFactory> _dataItemHeaderFactory;
        private readonly Lazy<IQueryFactory> _parsersQueryFactory;
        private readonly Lazy<IDataItemFactory> _dataItemFactory;
        private readonly Lazy<IBarCodeFactory> _barCodeFactory;
        private readonly Lazy<IBlockFactory> _blockFactory;
        private readonly Lazy<IDataSetFactory> _dataSetFactory;
        private readonly Lazy<IHeaderFactory> _parsersHeaderFactory;
        private readonly Lazy<IDataFactory> _dataFactory;
        private readonly Lazy<IImageFactory> _imageFactory;

        /// <summary>
        /// Only the Lazy wrappers are stored here. Nothing is resolved yet, so none of the
        /// dependencies is created when the factory itself is built.
        /// </summary>
        public PageBreakFactory(Lazy<IDataItemBlockSummaryFactory> dataItemBlockSummaryFactory, Lazy<IDataItemSummaryFactory> dataItemSummaryFactory, Lazy<IDataItemHeaderFactory> dataItemHeaderFactory, Lazy<IQueryFactory> parsersQueryFactory, Lazy<IDataItemFactory> dataItemFactory, Lazy<IBarCodeFactory> barCodeFactory, Lazy<IBlockFactory> blockFactory, Lazy<IDataSetFactory> dataSetFactory, Lazy<IHeaderFactory> parsersHeaderFactory, Lazy<IDataFactory> dataFactory, Lazy<IImageFactory> imageFactory)
        {
            _dataItemBlockSummaryFactory = dataItemBlockSummaryFactory;
            _dataItemSummaryFactory = dataItemSummaryFactory;
            _dataItemHeaderFactory = dataItemHeaderFactory;
            _parsersQueryFactory = parsersQueryFactory;
            _dataItemFactory = dataItemFactory;
            _barCodeFactory = barCodeFactory;
            _blockFactory = blockFactory;
            _dataSetFactory = dataSetFactory;
            _parsersHeaderFactory = parsersHeaderFactory;
            _dataFactory = dataFactory;
            _imageFactory = imageFactory;
        }

        public PageBreak Create(Report report)
        {
            // Argument order follows PageBreak's constructor, not the field order. This instance
            // fills the page-break factory slot directly, so no Lazy is needed for it.
            return new PageBreak(_dataItemBlockSummaryFactory.Value, _dataItemSummaryFactory.Value, _dataItemHeaderFactory.Value, _parsersQueryFactory.Value, this, _dataItemFactory.Value, _barCodeFactory.Value, _blockFactory.Value, _dataSetFactory.Value, _parsersHeaderFactory.Value, _dataFactory.Value, _imageFactory.Value, report);
        }

        public PageBreak Create(Report report, Base parseParent, XmlNode n)
        {
            // Same as the overload above, except that the PageBreak constructor also parses n
            // under parseParent before the object is returned.
            return new PageBreak(_dataItemBlockSummaryFactory.Value, _dataItemSummaryFactory.Value, _dataItemHeaderFactory.Value, _parsersQueryFactory.Value, this, _dataItemFactory.Value, _barCodeFactory.Value, _blockFactory.Value, _dataSetFactory.Value, _parsersHeaderFactory.Value, _dataFactory.Value, _imageFactory.Value, report, parseParent, n);
        }
    }
}
