/*
 * Builds Block parsers with their full set of child element factories. Each factory is held as a
 * Lazy and resolved only when Create runs. The factory passes itself as the block factory, so
 * nested blocks are created by the same instance.
 */
using System;
using System.Xml;

namespace Cyritia.Main.Report.Parsers
{
    public class BlockFactory : IBlockFactory
    {
        /// <summary>
        /// Each Lazy resolves once, on first access, and every later Block gets that same instance.
        /// </summary>
        private readonly Lazy<IHeaderFactory> _parsersHeaderFactory;
        private readonly Lazy<IDataSetFactory> _dataSetFactory;
        private readonly Lazy<IBarCodeFactory> _barCodeFactory;
        private readonly Lazy<IDataItemFactory> _dataItemFactory;
        private readonly Lazy<IPageBreakFactory> _pageBreakFactory;
        private readonly Lazy<IQueryFactory> _parsersQueryFactory;
        private readonly Lazy<IDataItemHeaderFactory> _dataItemHeaderFactory;
        private readonly Lazy<IDataItemSummaryFactory> _dataItemSummaryFactory;
        private readonly Lazy<IDataItemBlockSummaryFactory> _dataItemBlockSummaryFactory;
        private readonly Lazy<IImageFactory> _imageFactory;
        private readonly Lazy<IDataFactory> _dataFactory;

        public BlockFactory(Lazy<IHeaderFactory> parsersHeaderFactory,
            Lazy<IDataSetFactory> dataSetFactory,
            Lazy<IBarCodeFactory> barCodeFactory,
            Lazy<IDataItemFactory> dataItemFactory,
            Lazy<IPageBreakFactory> pageBreakFactory,
            Lazy<IQueryFactory> parsersQueryFactory,
            Lazy<IDataItemHeaderFactory> dataItemHeaderFactory,
            Lazy<IDataItemSummaryFactory> dataItemSummaryFactory,
            Lazy<IDataItemBlockSummaryFactory> dataItemBlockSummaryFactory,
            Lazy<IImageFactory> imageFactory,
            Lazy<IDataFactory> dataFactory)
        {
            _parsersHeaderFactory = parsersHeaderFactory;
            _dataSetFactory = dataSetFactory;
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
        /// Passes this as the block factory, so child blocks come from the same factory with the
        /// same dependencies.
        /// </summary>
        public Block Create(Report report)
        {
            return new Block(_parsersHeaderFactory.Value,
                           _dataSetFactory.Value,
                           this,
                           _barCodeFactory.Value,
                           _dataItemFactory.Value,
                           _pageBreakFactory.Value,
                           _parsersQueryFactory.Value,
                           _dataItemHeaderFactory.Value,
                           _dataItemSummaryFactory.Value,
                           _dataItemBlockSummaryFactory.Value,
                           _imageFactory.Value,
                           _dataFactory.Value,
                           report);
        }

        /// <summary>
        /// Same dependencies as the plain overload, and the Block parses parseParent and n while it
        /// is constructed.
        /// </summary>
        public Block Create(Report report, Base parseParent, XmlNode n)
        {
            return new Block(_parsersHeaderFactory.Value,
                _dataSetFactory.Value,
                this,
                _barCodeFactory.Value,
                _dataItemFactory.Value,
                _pageBreakFactory.Value,
                _parsersQueryFactory.Value,
                _dataItemHeaderFactory.Value,
                _dataItemSummaryFactory.Value,
                _dataItemBlockSummaryFactory.Value,
                _imageFactory.Value,
                _dataFactory.Value,
                report,
                parseParent,
                n);
        }
    }
}
