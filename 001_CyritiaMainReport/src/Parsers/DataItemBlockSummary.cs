/*
 * Defines a block summary section as a QueryContainer with no behaviour of its own beyond what the
 * base parser reads. DataItem keeps such sections on each row instead of laying them out, and the
 * XML constructor parses its node straight after construction.
 */
using System.Xml;
using Cyritia.Main.Common;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Report.Parsers;

public class DataItemBlockSummary : QueryContainer
{
    /// <summary>
    /// Forwards the factories to the base in the base's parameter order; nothing is parsed.
    /// </summary>
    public DataItemBlockSummary(IHeaderFactory parsersHeaderFactory, IDataSetFactory dataSetFactory, IBlockFactory blockFactory, IBarCodeFactory barCodeFactory, IDataItemFactory dataItemFactory, IPageBreakFactory pageBreakFactory, IQueryFactory parsersQueryFactory, IDataItemHeaderFactory dataItemHeaderFactory, IDataItemSummaryFactory dataItemSummaryFactory, IDataItemBlockSummaryFactory dataItemBlockSummaryFactory, IImageFactory imageFactory, IDataFactory dataFactory, Report report) : base(
        dataItemBlockSummaryFactory, dataItemSummaryFactory, dataItemHeaderFactory, parsersQueryFactory, pageBreakFactory, dataItemFactory, barCodeFactory, blockFactory, dataSetFactory, parsersHeaderFactory, dataFactory, imageFactory, report)
    {
    }

    /// <summary>
    /// Parses the node right after construction, so the section is configured on return.
    /// </summary>
    public DataItemBlockSummary(IHeaderFactory parsersHeaderFactory, IDataSetFactory dataSetFactory, IBlockFactory blockFactory, IBarCodeFactory barCodeFactory, IDataItemFactory dataItemFactory, IPageBreakFactory pageBreakFactory, IQueryFactory parsersQueryFactory, IDataItemHeaderFactory dataItemHeaderFactory, IDataItemSummaryFactory dataItemSummaryFactory, IDataItemBlockSummaryFactory dataItemBlockSummaryFactory, IImageFactory imageFactory, IDataFactory dataFactory, Report report, Base parseParent, XmlNode n) : this(
        parsersHeaderFactory, dataSetFactory, blockFactory, barCodeFactory, dataItemFactory, pageBreakFactory, parsersQueryFactory, dataItemHeaderFactory, dataItemSummaryFactory,
        dataItemBlockSummaryFactory, imageFactory, dataFactory, report)
    {
        ParseXML(parseParent, n);
    }
}
