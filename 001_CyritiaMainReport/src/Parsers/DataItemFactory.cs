/*
 * Creates DataItem instances, handing each the full set of sibling parser factories. Every
 * dependency is held as Lazy and read only inside Create, so factories that depend on each other,
 * such as this one and the block-summary factory, can be wired without either existing first. The
 * factory passes itself as the data item factory argument, so nested data items come from this
 * same instance.
 */
using System;
using Cyritia.Main.AdjustedTime;

namespace Cyritia.Main.Report.Parsers;

public class DataItemFactory : IDataItemFactory
{
    /// <summary>
    /// Lazy wrappers: Value is first read when Create runs, and the same instance is reused
    /// afterwards.
    /// </summary>
    private readonly Lazy<IHeaderFactory> _parsersHeaderFactory;
    private readonly Lazy<IDataSetFactory> _dataSetFactory;
    private readonly Lazy<IBlockFactory> _blockFactory;
    private readonly Lazy<IBarCodeFactory> _barCodeFactory;
    private readonly Lazy<IPageBreakFactory> _pageBreakFactory;
    private readonly Lazy<IQueryFactory> _parsersQueryFactory;
    private readonly Lazy<IDataItemHeaderFactory> _dataItemHeaderFactory;
    private readonly Lazy<IDataItemSummaryFactory> _dataItemSummaryFactory;
    private readonly Lazy<IDataItemBlockSummaryFactory> _dataItemBlockSummaryFactory;
    private readonly Lazy<IImageFactory> _imageFactory;
    private readonly Lazy<IDataFactory> _dataFactory;

    public DataItemFactory(Lazy<IHeaderFactory> parsersHeaderFactory, Lazy<IDataSetFactory> dataSetFactory, Lazy<IBlockFactory> blockFactory, Lazy<IBarCodeFactory> barCodeFactory, Lazy<IPageBreakFactory> pageBreakFactory, Lazy<IQueryFactory> parsersQueryFactory, Lazy<IDataItemHeaderFactory> dataItemHeaderFactory, Lazy<IDataItemSummaryFactory> dataItemSummaryFactory, Lazy<IDataItemBlockSummaryFactory> dataItemBlockSummaryFactory, Lazy<IImageFactory> imageFactory, Lazy<IDataFactory> dataFactory)
    {
        _parsersHeaderFactory = parsersHeaderFactory;
        _dataSetFactory = dataSetFactory;
        _blockFactory = blockFactory;
        _barCodeFactory = barCodeFactory;
        _pageBreakFactory = pageBreakFactory;
        _parsersQueryFactory = parsersQueryFactory;
        _dataItemHeaderFactory = dataItemHeaderFactory;
        _dataItemSummaryFactory = dataItemSummaryFactory;
        _dataItemBlockSummaryFactory = dataItemBlockSummaryFactory;
        _imageFactory = imageFactory;
        _dataFactory = dataFactory;
    }

    /// <summary>
    /// Creates an unparsed data item; its heights stay 0 and its page flag false until ParseXML
    /// runs.
    /// </summary>
    public DataItem Create(Report report)
    {
        // this fills the data item factory slot, so no Lazy field for it is needed.
        return new DataItem(_parsersHeaderFactory.Value, _dataSetFactory.Value, _blockFactory.Value, _barCodeFactory.Value, this, _pageBreakFactory.Value, _parsersQueryFactory.Value, _dataItemHeaderFactory.Value, _dataItemSummaryFactory.Value, _dataItemBlockSummaryFactory.Value, _imageFactory.Value, _dataFactory.Value, report);
    }

    /// <summary>
    /// Creates a data item and parses the given node into it under parseParent, reading heights and
    /// page flags at once.
    /// </summary>
    public DataItem Create(Report report, Base parseParent, System.Xml.XmlNode n)
    {
        return new DataItem(_parsersHeaderFactory.Value, _dataSetFactory.Value, _blockFactory.Value, _barCodeFactory.Value, this, _pageBreakFactory.Value, _parsersQueryFactory.Value, _dataItemHeaderFactory.Value, _dataItemSummaryFactory.Value, _dataItemBlockSummaryFactory.Value, _imageFactory.Value, _dataFactory.Value, report, parseParent, n);
    }
}
