/*
 * Builds DataSet parser nodes and hands each one the sibling factories it needs for nested
 * headers, blocks, items, queries and images. Every dependency is held as a Lazy and resolved with
 * .Value only inside Create. That lets factories that reference each other, such as this one and
 * HeaderFactory, be constructed before either is used. The factory passes itself in as the data
 * set factory, so nested data sets come from the same instance.
 */
using System;
using System.Xml;
using Cyritia.Main.Report.Parsers.Other;

namespace Cyritia.Main.Report.Parsers
{
    public class DataSetFactory : IDataSetFactory
    {
        /// <summary>
        /// These are stored unresolved because HeaderFactory takes a Lazy of this factory in turn.
        /// Resolving either one eagerly in a constructor would need the other to exist first.
        /// </summary>
        private readonly Lazy<IHeaderFactory> _parsersHeaderFactory;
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

        public DataSetFactory(Lazy<IHeaderFactory> parsersHeaderFactory, Lazy<IBlockFactory> blockFactory, Lazy<IBarCodeFactory> barCodeFactory, Lazy<IDataItemFactory> dataItemFactory, Lazy<IPageBreakFactory> pageBreakFactory, Lazy<IQueryFactory> parsersQueryFactory, Lazy<IDataItemHeaderFactory> dataItemHeaderFactory, Lazy<IDataItemSummaryFactory> dataItemSummaryFactory, Lazy<IDataItemBlockSummaryFactory> dataItemBlockSummaryFactory, Lazy<IImageFactory> imageFactory, Lazy<IDataFactory> dataFactory)
        {
            _parsersHeaderFactory = parsersHeaderFactory;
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
        /// Creates an unparsed DataSet bound to the report. All Lazy values are resolved here, so
        /// the first call is where a dependency that fails to build throws.
        /// </summary>
        public DataSet Create(Report report)
        {
            return new DataSet(_parsersHeaderFactory.Value, this, _blockFactory.Value, _barCodeFactory.Value, _dataItemFactory.Value, _pageBreakFactory.Value, _parsersQueryFactory.Value, _dataItemHeaderFactory.Value, _dataItemSummaryFactory.Value, _dataItemBlockSummaryFactory.Value, _imageFactory.Value, _dataFactory.Value, report);
        }

        /// <summary>
        /// Works like the single-argument overload but also forwards the parent and XML node to the
        /// DataSet constructor, for use while a report definition is being read.
        /// </summary>
        public DataSet Create(Report report, Base parseParent, XmlNode n)
        {
            return new DataSet(_parsersHeaderFactory.Value, this, _blockFactory.Value, _barCodeFactory.Value, _dataItemFactory.Value, _pageBreakFactory.Value, _parsersQueryFactory.Value, _dataItemHeaderFactory.Value, _dataItemSummaryFactory.Value, _dataItemBlockSummaryFactory.Value, _imageFactory.Value, _dataFactory.Value, report, parseParent, n);
        }
    }
}
