/*
 * Builds Template instances for a report and gives each one the twelve parser factories it needs.
 * The factories arrive wrapped in Lazy, and the constructor only stores the wrappers. The first
 * Create call reads every Value and so creates all twelve; later calls reuse the same instances
 * because Lazy caches its value.
 */
using System.Xml;

namespace Cyritia.Main.Report.Parsers;

public class TemplateFactory(
    Lazy<IHeaderFactory> parsersHeaderFactory,
    Lazy<IDataSetFactory> dataSetFactory,
    Lazy<IBlockFactory> blockFactory,
    Lazy<IBarCodeFactory> barCodeFactory,
    Lazy<IDataItemFactory> dataItemFactory,
    Lazy<IPageBreakFactory> pageBreakFactory,
    Lazy<IQueryFactory> parsersQueryFactory,
    Lazy<IDataItemHeaderFactory> dataItemHeaderFactory,
    Lazy<IDataItemSummaryFactory> dataItemSummaryFactory,
    Lazy<IDataItemBlockSummaryFactory> dataItemBlockSummaryFactory,
    Lazy<IImageFactory> imageFactory,
    Lazy<IDataFactory> dataFactory) : ITemplateFactory
{
    /// <summary>
    /// Kept as Lazy rather than resolved at once; .Value is read only inside the Create methods.
    /// </summary>
    private readonly Lazy<IHeaderFactory> _parsersHeaderFactory = parsersHeaderFactory;
    private readonly Lazy<IDataSetFactory> _dataSetFactory = dataSetFactory;
    private readonly Lazy<IBlockFactory> _blockFactory = blockFactory;
    private readonly Lazy<IBarCodeFactory> _barCodeFactory = barCodeFactory;
    private readonly Lazy<IDataItemFactory> _dataItemFactory = dataItemFactory;
    private readonly Lazy<IPageBreakFactory> _pageBreakFactory = pageBreakFactory;
    private readonly Lazy<IQueryFactory> _parsersQueryFactory = parsersQueryFactory;
    private readonly Lazy<IDataItemHeaderFactory> _dataItemHeaderFactory = dataItemHeaderFactory;
    private readonly Lazy<IDataItemSummaryFactory> _dataItemSummaryFactory = dataItemSummaryFactory;
    private readonly Lazy<IDataItemBlockSummaryFactory> _dataItemBlockSummaryFactory = dataItemBlockSummaryFactory;
    private readonly Lazy<IImageFactory> _imageFactory = imageFactory;
    private readonly Lazy<IDataFactory> _dataFactory = dataFactory;

    /// <summary>
    /// Creates a template from the report alone, with no parse parent or XML node.
    /// </summary>
    public Template Create(Report report) => new(_parsersHeaderFactory.Value, _dataSetFactory.Value, _blockFactory.Value,
        _barCodeFactory.Value, _dataItemFactory.Value, _pageBreakFactory.Value,
        _parsersQueryFactory.Value, _dataItemHeaderFactory.Value, _dataItemSummaryFactory.Value,
        _dataItemBlockSummaryFactory.Value,
        _imageFactory.Value, _dataFactory.Value, report);

    /// <summary>
    /// Uses the same factories and also passes the parse parent and node on to Template's
    /// constructor.
    /// </summary>
    public Template Create(Report report, Base parseParent, XmlNode n) => new(_parsersHeaderFactory.Value, _dataSetFactory.Value,
        _blockFactory.Value, _barCodeFactory.Value, _dataItemFactory.Value, _pageBreakFactory.Value,
        _parsersQueryFactory.Value, _dataItemHeaderFactory.Value, _dataItemSummaryFactory.Value,
        _dataItemBlockSummaryFactory.Value, _imageFactory.Value, _dataFactory.Value, report, parseParent,
        n);
}
