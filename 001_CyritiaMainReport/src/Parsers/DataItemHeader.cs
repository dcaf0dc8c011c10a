/*
 * Builds report header sections from XML nodes and renders them, and provides a factory that
 * assembles them with their dependencies. DataItemHeader extends QueryContainer. Its XML
 * constructor parses the node with the base parser and then reads a presence setting. Its
 * rendering overrides choose between binding to the report's data object and the plain base path.
 * Both object-taking render overloads ignore the object they receive and route back through the
 * no-object overloads, so the header's data comes from the report, not from the caller.
 * DataItemHeaderFactory holds lazily resolved factories and passes itself as the header factory to
 * each header it creates.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Microsoft.Maui.Graphics;

namespace Cyritia.Main.Report.Parsers
{
    public class DataItemHeader : QueryContainer
    {
        /// <summary>
        /// Backing field for Presence. It stays at AllPages, the enum's zero value, until ParseXML
        /// or the setter changes it, so headers built by the report-only constructor keep AllPages
        /// unless the setter is used.
        /// </summary>
        protected Presences _presence;
        public Presences Presence 
        {
            get { return _presence; }
            set { _presence = value; }
        }

        /// <summary>
        /// Creates an unparsed header. The factories are handed to QueryContainer in a different
        /// order from this constructor's parameters, so adding or moving a dependency means editing
        /// both lists.
        /// </summary>
        public DataItemHeader(
            IHeaderFactory             parsersHeaderFactory,
            IDataSetFactory            dataSetFactory,
            IBlockFactory              blockFactory,
            IBarCodeFactory            barCodeFactory,
            IDataItemFactory           dataItemFactory,
            IPageBreakFactory          pageBreakFactory,
            IQueryFactory              parsersQueryFactory,
            IDataItemHeaderFactory     dataItemHeaderFactory,
            IDataItemSummaryFactory    dataItemSummaryFactory,
            IDataItemBlockSummaryFactory dataItemBlockSummaryFactory,
            IImageFactory              imageFactory,
            IDataFactory               dataFactory,
            Report report)
            : base(dataItemBlockSummaryFactory, dataItemSummaryFactory, dataItemHeaderFactory,
                   parsersQueryFactory, pageBreakFactory, dataItemFactory, barCodeFactory,
                   blockFactory, dataSetFactory, parsersHeaderFactory, dataFactory,
                   imageFactory, report)
        {
        }

        /// <summary>
        /// Runs the report-only constructor first so every factory and the report are stored, then
        /// parses the node. ParseXML is virtual, so this class's override runs and presence is set
        /// before the constructor returns.
        /// </summary>
        public DataItemHeader(
            IHeaderFactory             parsersHeaderFactory,
            IDataSetFactory            dataSetFactory,
            IBlockFactory              blockFactory,
            IBarCodeFactory            barCodeFactory,
            IDataItemFactory           dataItemFactory,
            IPageBreakFactory          pageBreakFactory,
            IQueryFactory              parsersQueryFactory,
            IDataItemHeaderFactory     dataItemHeaderFactory,
            IDataItemSummaryFactory    dataItemSummaryFactory,
            IDataItemBlockSummaryFactory dataItemBlockSummaryFactory,
            IImageFactory              imageFactory,
            IDataFactory               dataFactory,
            Report report, Base parseParent, XmlNode n)
            : this(parsersHeaderFactory, dataSetFactory, blockFactory, barCodeFactory,
                   dataItemFactory, pageBreakFactory, parsersQueryFactory, dataItemHeaderFactory,
                   dataItemSummaryFactory, dataItemBlockSummaryFactory, imageFactory, dataFactory, report)
        {
            ParseXML(parseParent, n);
        }

        /// <summary>
        /// Reads the "presence" value with "allpages" as the default and maps it by string match.
        /// For example, "firstpage" gives FirstPage, while a missing value or unlisted text such as
        /// "lastpage" gives AllPages.
        /// </summary>
        static Presences GetPresence(XmlNode n)
        {
            return Base.GetNodeValueOrDefault(n, "presence", "allpages") switch
            {
                "allpages" => Presences.AllPages,
                "firstpage" => Presences.FirstPage,
                "nextpages" => Presences.NextPages,
                _ => Presences.AllPages,
            };
        }

        public override bool ParseXML(Base parseParent, XmlNode n)
        {
            // Base parsing runs first so the query container's own settings are read before
            // presence is added. The method returns true whatever the base call returned.
            base.ParseXML(parseParent, n);

            _presence = GetPresence(n);

            return true;
        }

        public override SizeF CreateReportItems(
            PointF offset,
            ReportItemList itemList,
            Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF sz = new();

            // Binds to the report's data object only when the source is Object and that object
            // exists. Otherwise, including when the data object is null, rendering uses the base
            // overload that takes no object.
            if (_source == DataSources.Object && _report.DataObject != null)
            {
                sz = base.CreateReportItems(offset, itemList, _report.DataObject, blockSummaryKeyValues);
            }
            else
            {
                sz = base.CreateReportItems(offset, itemList, blockSummaryKeyValues);
            }

            offset = AdjustOffset(offset);

            return sz;
        }

        /// <summary>
        /// The passed object is not used. For example, a call with a row object while the source is
        /// Object renders against the report's data object instead of that row.
        /// </summary>
        public override SizeF CreateReportItems(
            PointF offset,
            ReportItemList itemList,
            object obj,
            Dictionary<string, object> blockSummaryKeyValues)
        {
            return CreateReportItems(offset, itemList, blockSummaryKeyValues);
        }

        /// <summary>
        /// Text-layout counterpart of the report-item path, using integer Point and Size. The same
        /// source test decides whether the report's data object is passed to the base.
        /// </summary>
        public override Size CreateTextItems(
            Point offset,
            ReportItemList itemList,
            Dictionary<string, object> blockSummaryKeyValues)
        {
            Size sz = new();

            if (_source == DataSources.Object && _report.DataObject != null)
            {
                sz = base.CreateTextItems(offset, itemList, _report.DataObject, blockSummaryKeyValues);
            }
            else
            {
                sz = base.CreateTextItems(offset, itemList, blockSummaryKeyValues);
            }

            offset = AdjustOffset(offset);

            return sz;
        }

        /// <summary>
        /// As in the report-item overload, the given object is dropped and the no-object overload
        /// decides the binding.
        /// </summary>
        public override Size CreateTextItems(
            Point offset,
            ReportItemList itemList,
            object obj,
            Dictionary<string, object> blockSummaryKeyValues)
        {
            return CreateTextItems(offset, itemList, blockSummaryKeyValues);
        }

        /// <summary>
        /// Values produced by GetPresence from the "presence" setting. AllPages is the zero value
        /// and therefore the default.
        /// </summary>
        public enum Presences
        {
            AllPages,
            FirstPage,
            NextPages
        }
    }

    /// <summary>
    /// Builds DataItemHeader instances. Dependencies are kept as Lazy wrappers and resolved through
    /// Value only when Create runs, which lets this factory and the summary factory reference each
    /// other without either being fully built at construction.
    /// </summary>
    public class DataItemHeaderFactory : IDataItemHeaderFactory
    {
        /// <summary>
        /// There is no header factory field, because Create passes this instance itself as the
        /// header dependency.
        /// </summary>
        readonly Lazy<IHeaderFactory> _parsersHeaderFactory;
        readonly Lazy<IDataSetFactory> _dataSetFactory;
        readonly Lazy<IBlockFactory> _blockFactory;
        readonly Lazy<IBarCodeFactory> _barCodeFactory;
        readonly Lazy<IDataItemFactory> _dataItemFactory;
        readonly Lazy<IPageBreakFactory> _pageBreakFactory;
        readonly Lazy<IQueryFactory> _parsersQueryFactory;
        readonly Lazy<IDataItemSummaryFactory> _dataItemSummaryFactory;
        readonly Lazy<IDataItemBlockSummaryFactory> _dataItemBlockSummaryFactory;
        readonly Lazy<IImageFactory> _imageFactory;
        readonly Lazy<IDataFactory> _dataFactory;

        public DataItemHeaderFactory(
            Lazy<IHeaderFactory> parsersHeaderFactory,
            Lazy<IDataSetFactory> dataSetFactory,
            Lazy<IBlockFactory> blockFactory,
            Lazy<IBarCodeFactory> barCodeFactory,
            Lazy<IDataItemFactory> dataItemFactory,
            Lazy<IPageBreakFactory> pageBreakFactory,
            Lazy<IQueryFactory> parsersQueryFactory,
            Lazy<IDataItemSummaryFactory> dataItemSummaryFactory,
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
            _dataItemSummaryFactory = dataItemSummaryFactory;
            _dataItemBlockSummaryFactory = dataItemBlockSummaryFactory;
            _imageFactory = imageFactory;
            _dataFactory = dataFactory;
        }

        /// <summary>
        /// Creates a header without reading XML, so presence remains AllPages until it is set.
        /// </summary>
        public DataItemHeader Create(Report report)
        {
            return new DataItemHeader(_parsersHeaderFactory.Value, _dataSetFactory.Value,
                _blockFactory.Value, _barCodeFactory.Value, _dataItemFactory.Value,
                _pageBreakFactory.Value, _parsersQueryFactory.Value, this,
                _dataItemSummaryFactory.Value, _dataItemBlockSummaryFactory.Value,
                _imageFactory.Value, _dataFactory.Value, report);
        }

        /// <summary>
        /// Creates and parses in one step through the XML constructor. Each Value access creates
        /// its Lazy result the first time and reuses it on later calls.
        /// </summary>
        public DataItemHeader Create(Report report, Base parseParent, XmlNode n)
        {
            return new DataItemHeader(_parsersHeaderFactory.Value, _dataSetFactory.Value,
                _blockFactory.Value, _barCodeFactory.Value, _dataItemFactory.Value,
                _pageBreakFactory.Value, _parsersQueryFactory.Value, this,
                _dataItemSummaryFactory.Value, _dataItemBlockSummaryFactory.Value,
                _imageFactory.Value, _dataFactory.Value, report, parseParent, n);
        }
    }
}
