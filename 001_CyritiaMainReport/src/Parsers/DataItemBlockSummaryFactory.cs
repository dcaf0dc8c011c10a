/*
 * Creates DataItemBlockSummary instances, handing each the full set of sibling parser factories.
 * Every dependency is held as Lazy and read only inside Create, so factories that depend on each
 * other, such as this one and the data item factory, can be wired without either existing first.
 * The factory passes itself as the block-summary factory argument, so sections created through it
 * keep using this instance.
 */
using System;
using Cyritia.Main.AdjustedTime;

namespace Cyritia.Main.Report.Parsers;

public class DataItemBlockSummaryFactory : IDataItemBlockSummaryFactory
{
    /// <summary>
    /// Lazy wrappers: Value is first read when Create runs, and the same instance is reused
    /// afterwards.
    /// </summary>
    private readonly Lazy<IHeaderFactory> _parsersHeaderFactory;
    private readonly Lazy<IDataSetFactory> _dataSetFactory;
    private readonly Lazy<IBlockFactory> _blockFactory;
    private readonly Lazy<IBarCodeFactory> _barCodeFactory;
    private readonly Lazy<IDataItemFactory> _dataItemFactory;
    private readonly Lazy<IPageBreakFactory> _pageBreakFactory;
    private readonly Lazy<IQueryFactory> _parsersQueryFactory;
    private readonly Lazy<IDataItemHeaderFactory> _dataItemHeaderFactory;
    private readonly Lazy<IDataItemSummaryFactory> _dataItemSummaryFactory;
    private readonly Lazy<IImageFactory> _imageFactory;
    private readonly Lazy<IDataFactory> _dataFactory;

    public DataItemBlockSummaryFactory(Lazy<IHeaderFactory> parsersHeaderFactory, Lazy<IDataSetFactory> dataSetFactory, Lazy<IBlockFactory> blockFactory, Lazy<IBarCodeFactory> barCodeFactory, Lazy<IDataItemFactory> dataItemFactory, Lazy<IPageBreakFactory> pageBreakFactory, Lazy<IQueryFactory> parsersQueryFactory, Lazy<IDataItemHeaderFactory> dataItemHeaderFactory, Lazy<IDataItemSummaryFactory> dataItemSummaryFactory, Lazy<IImageFactory> imageFactory, Lazy<IDataFactory> dataFactory)
    {
        _parsersHeaderFactory = parsersHeaderFactory;
        _dataSetFactory = dataSetFactory;
        _blockFactory = blockFactory;
        _barCodeFactory = barCodeFactory;
        _dataItemFactory = dataItemFactory;
        _pageBreakFactory = pageBreakFactory;
        _parsersQueryFactory = parsersQueryFactory;
        _dataItemHeaderFactory = dataItemHeaderFactory;
        _dataItemSummaryFactory = dataItemSummaryFactory;
        _imageFactory = imageFactory;
        _dataFactory = dataFactory;
    }

    /// <summary>
    /// Creates an empty section for the report; no XML is read.
    /// </summary>
    public DataItemBlockSummary Create(Report report)
    {
        // this fills the block-summary factory slot, so no Lazy field for it is needed.
        return new DataItemBlockSummary(_parsersHeaderFactory.Value, _dataSetFactory.Value, _blockFactory.Value, _barCodeFactory.Value, _dataItemFactory.Value, _pageBreakFactory.Value, _parsersQueryFactory.Value, _dataItemHeaderFactory.Value, _dataItemSummaryFactory.Value, this, _imageFactory.Value, _dataFactory.Value, report);
    }

    /// <summary>
    /// Creates a section and parses the given node into it under parseParent.
    /// </summary>
    public DataItemBlockSummary Create(Report report, Base parseParent, System.Xml.XmlNode n)
    {
        return new DataItemBlockSummary(_parsersHeaderFactory.Value, _dataSetFactory.Value, _blockFactory.Value, _barCodeFactory.Value, _dataItemFactory.Value, _pageBreakFactory.Value, _parsersQueryFactory.Value, _dataItemHeaderFactory.Value, _dataItemSummaryFactory.Value, this, _imageFactory.Value, _dataFactory.Value, report, parseParent, n);
    }
}
