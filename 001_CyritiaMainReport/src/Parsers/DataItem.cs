/*
 * Turns a parsed data item definition into report rows: one row from fixed content, or one row per
 * object taken from a bound object. ParseXML reads the height settings and the per-item page flag
 * after the base container has parsed its part. ParseTextDataItem and ParseDataItem dispatch on
 * Source to a text layout (integer Size and Point through CreateTextItems) or a report-item layout
 * (float SizeF and PointF through CreateReportItems). Each bound element becomes a DataSetRow that
 * continues the previous row's running values. Headers, page breaks and summaries are attached to
 * the row rather than laid out, and the row size is the extent of its located children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Microsoft.Maui.Graphics;
using Cyritia.Main.Common;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Report.Parsers;

/// <summary>
/// A QueryContainer whose children are laid out for every data row; the height settings below are
/// copied onto each row it produces.
/// </summary>
public class DataItem : QueryContainer
{
    /// <summary>
    /// Fresh per instance and stamped on every DataSetRow this instance creates, tying each row to
    /// the item that produced it.
    /// </summary>
    public Guid DataItemId = Guid.NewGuid();

    private float _dataHeight;
    private float _dataHeightFirstPage;
    private float _dataHeightNextPages;
    private bool _newPageForEveryItem;

    /// <summary>
    /// Only forwards the factories to the base constructor, whose parameter order differs from this
    /// one; no XML is read, so the heights stay 0 and the page flag false until ParseXML runs.
    /// </summary>
    public DataItem(IHeaderFactory parsersHeaderFactory, IDataSetFactory dataSetFactory, IBlockFactory blockFactory, IBarCodeFactory barCodeFactory, IDataItemFactory dataItemFactory, IPageBreakFactory pageBreakFactory, IQueryFactory parsersQueryFactory, IDataItemHeaderFactory dataItemHeaderFactory, IDataItemSummaryFactory dataItemSummaryFactory, IDataItemBlockSummaryFactory dataItemBlockSummaryFactory, IImageFactory imageFactory, IDataFactory dataFactory, Report report) : base(
        dataItemBlockSummaryFactory, dataItemSummaryFactory, dataItemHeaderFactory, parsersQueryFactory, pageBreakFactory, dataItemFactory, barCodeFactory, blockFactory, dataSetFactory, parsersHeaderFactory, dataFactory, imageFactory, report)
    {
    }

    /// <summary>
    /// Builds through the plain constructor and then parses the node, so the instance is configured
    /// when construction returns.
    /// </summary>
    public DataItem(IHeaderFactory parsersHeaderFactory, IDataSetFactory dataSetFactory, IBlockFactory blockFactory, IBarCodeFactory barCodeFactory, IDataItemFactory dataItemFactory, IPageBreakFactory pageBreakFactory, IQueryFactory parsersQueryFactory, IDataItemHeaderFactory dataItemHeaderFactory, IDataItemSummaryFactory dataItemSummaryFactory, IDataItemBlockSummaryFactory dataItemBlockSummaryFactory, IImageFactory imageFactory, IDataFactory dataFactory, Report report, Base parseParent, XmlNode n) : this(
        parsersHeaderFactory, dataSetFactory, blockFactory, barCodeFactory, dataItemFactory, pageBreakFactory, parsersQueryFactory, dataItemHeaderFactory, dataItemSummaryFactory,
        dataItemBlockSummaryFactory, imageFactory, dataFactory, report)
    {
        ParseXML(parseParent, n);
    }

    public float DataHeight
    {
        get
        {
            return _dataHeight;
        }
        set
        {
            _dataHeight = value;
        }
    }

    public float DataHeightFirstPage
    {
        get
        {
            return _dataHeightFirstPage;
        }
        set
        {
            _dataHeightFirstPage = value;
        }
    }

    public float DataHeightNextPages
    {
        get
        {
            return _dataHeightNextPages;
        }
        set
        {
            _dataHeightNextPages = value;
        }
    }

    public bool NewPageForEveryItem
    {
        get
        {
            return _newPageForEveryItem;
        }
        set
        {
            _newPageForEveryItem = value;
        }
    }

    /// <summary>
    /// Runs the base parser first so inherited settings are filled, then reads the three heights
    /// with 0 and the per-item page flag with false as defaults; it returns true whatever the node
    /// holds.
    /// </summary>
    public override bool ParseXML(Base parseParent, XmlNode n)
    {
        base.ParseXML(parseParent, n);

        _dataHeight = GetNodeValueOrDefault(n, "dataheight", 0);
        _dataHeightFirstPage = GetNodeValueOrDefault(n, "dataheightfirstpage", 0);
        _dataHeightNextPages = GetNodeValueOrDefault(n, "dataheightnextpages", 0);
        _newPageForEveryItem = GetNodeValueOrDefault(n, "newpageforeveryitem", false);

        return true;
    }

    /// <summary>
    /// Entry point for the text layout: Source None yields one row from the static children, Object
    /// yields rows from the bound data, and any other source returns null rather than an empty
    /// list, so callers must check for null.
    /// </summary>
    public List<DataSetRow> ParseTextDataItem()
    {
        switch (Source)
        {
            case DataSources.None:
            {
                return ParseTextDataItemNone();
            }
            case DataSources.Object:
            {
                return ParseTextDataItemReflection();
            }
        }

        return null;
    }

    /// <summary>
    /// Builds exactly one row from the children, passing null as the data object to each child.
    /// </summary>
    private List<DataSetRow> ParseTextDataItemNone()
    {
        // Calculating the maximum size of the parsed row
        Size size = new Size();

        DataSetRow row;
        DataSetRow oldRow = null;

        row = new DataSetRow(DataItemId);
        // Only bottom alignment is copied; otherwise the row keeps the alignment it was
        // constructed with.
        if (Align == Alignments.Bottom) row.Align = Alignments.Bottom;

        if (oldRow != null)
        {
            // Copy the values from oldrow to the new row
            row.ReportItems.Values.Add(oldRow.ReportItems.Values);
            row.ReportItems.BlockSummaryValues.Add(oldRow.ReportItems.BlockSummaryValues);
        }

        size = new Size(0, 0);

        // Copies the item's height settings onto the row so later page layout can read them per
        // row.
        row.DataHeight = DataHeight;
        row.DataHeightFirstPage = DataHeightFirstPage;
        row.DataHeightNextPages = DataHeightNextPages;

        // Children are placed relative to the row origin; offset stays at (0,0) and only newOffset
        // moves.
        Point offset = new Point(0.0, 0.0);
        LocationItem locationReportItem = null;
        Size itemSize;
        Point newOffset;

        foreach (Base n in Items)
        {
            if (n is not Header && n is not DataItemHeader && n is not PageBreak)
            {
                // A PositionBelow child is pushed down by the height reached so far, e.g. after
                // children reaching height 7 its offset Y becomes 7.
                if (n is LocationItem item && item.PositionBelow)
                {
                    newOffset = new Point(offset.X, offset.Y + size.Height);
                }
                else
                {
                    newOffset = offset;
                }

                // The child writes its text items into row.ReportItems and returns the size it
                // occupied.
                itemSize = n.CreateTextItems(newOffset, row.ReportItems, null);

                if (n is LocationItem)
                {
                    locationReportItem = (LocationItem)n;

                    // A child that produced nothing (zero width or height) does not enlarge the
                    // row.
                    if (itemSize.Width != 0 && itemSize.Height != 0)
                    {
                        // The candidate extent is location plus size minus one, plus the downward
                        // shift; e.g. Location (10,5) with size 20x3 and no shift gives 29x7, and
                        // a PositionBelow child at Y 0 with height 2 shifted by 7 gives height 8.
                        // MaximumSize folds it into the running size.
                        size = MaximumSize(size,
                            new Size(Convert.ToInt32((locationReportItem).Location.X) + itemSize.Width - 1,
                                Convert.ToInt32((locationReportItem).Location.Y) + itemSize.Height + newOffset.Y -
                                offset.Y - 1));
                    }
                }
            }
            else if (n is DataItemHeader header)
            {
                // Headers are not laid out here; the row keeps them for whoever renders it.
                row.DataItemHeaders.Add(header);
            }
            else if (n is PageBreak breakValue)
            {
                // Only start and end breaks are recorded; a later break of the same type
                // overwrites an earlier one.
                switch (breakValue.PageBreakType)
                {
                    case PageBreak.PageBreakTypes.PageStart:
                        {
                            row.PageBreakStart = (PageBreak)n;
                            break;
                        }
                    case PageBreak.PageBreakTypes.PageEnd:
                        {
                            row.PageBreakEnd = (PageBreak)n;
                            break;
                        }
                }
            }
        }

        row.Size = (SizeF)size;

        var rows = new List<DataSetRow> { row };

        // The old row becomes the current row
        oldRow = row;

        return rows;
    }

    /// <summary>
    /// Fetches the bound data and emits one row per element when it is enumerable, one row when it
    /// is a single object, and an empty list when the fetch yields null.
    /// </summary>
    private List<DataSetRow> ParseTextDataItemReflection()
    {
        var offset = new Point(0, 0);

        DataSetRow row = null;
        DataSetRow prevRow = null;

        var dataSet = new List<DataSetRow>();

        ReflectionGroupBy rgb = null;

        object res = null;

        // An empty Command binds the inherited _object itself; otherwise Command is resolved
        // against it through ReflectionUtil.GetObjectData.
        if (Command == "")
        {
            res = _object;
        }
        else
        {
            res = ReflectionUtil.GetObjectData(_object, Command);
        }

        if (res is IEnumerable enumerable)
        {
            // Group the data
            if (GroupByFields != "" && GroupByValues != "")
            {
                // Grouping needs both the field list and the value list; with either empty the
                // data stays ungrouped, and the grouped result replaces res.
                rgb = new ReflectionGroupBy();
                res = rgb.GroupBy(enumerable, GroupByFields, GroupByValues);
            }

            // Sort the data
            if (CombinedOrderByFields != "")
            {
                // Sorting runs after grouping, so it orders the grouped output rather than the raw
                // sequence.
                res = GetSortedList(res);
            }

            prevRow = null;

            foreach (object o in (IEnumerable)res)
            {
                // Each element gets its own row carrying the item's height settings; block-summary
                // and page flags are not set on this text path.
                row = new DataSetRow(DataItemId);
                row.DataHeight = DataHeight;
                row.DataHeightFirstPage = DataHeightFirstPage;
                row.DataHeightNextPages = DataHeightNextPages;

                // prevRow is passed so the new row continues the previous row's running values.
                ParseTextDataItemSingleReflection(o, row, prevRow, offset);

                dataSet.Add(row);

                // The current row becomes the old row
                prevRow = row;
            }
        }
        else if (res != null)
        {
            // A single object becomes one row with no predecessor to inherit values from.
            row = new DataSetRow(DataItemId);

            ParseTextDataItemSingleReflection(res, row, null, offset);
            dataSet.Add(row);
        }

        return dataSet;
    }

    /// <summary>
    /// Lays out one bound object into the given row like ParseTextDataItemNone, but passes the
    /// object and the row's block summary keys to each child and zeroes children whose condition
    /// fails.
    /// </summary>
    private void ParseTextDataItemSingleReflection(object o, DataSetRow row, DataSetRow oldRow, Point offset)
    {
        // Calculating the maximum size of the parsed row
        var size = new Size();

        if (Align == Alignments.Bottom) row.Align = Alignments.Bottom;

        if (oldRow != null)
        {
            // Copy the values from oldrow to the new row
            row.ReportItems.Values.Add(oldRow.ReportItems.Values);
            row.ReportItems.BlockSummaryValues.Add(oldRow.ReportItems.BlockSummaryValues);
        }

        size = new Size(0, 0);

        LocationItem locationReportItem = null;

        Point newOffset;
        Size itemSize;
        foreach (Base n in Items)
        {
            if (n is not Header && n is not DataItemHeader && n is not PageBreak)
            {
                // If the item is positioned below another item then the position is dependent of the previous items
                if (n is LocationItem item && item.PositionBelow)
                {
                    newOffset = new Point(offset.X, offset.Y + size.Height);
                }
                else
                {
                    newOffset = offset;
                }

                // A child whose condition is false for this object gets size zero, so it adds no
                // items and does not enlarge the row.
                if (n.CheckCondition(o))
                {
                    // row.BlockSummaryKeyValues is not assigned on this path, so children receive
                    // whatever the row was constructed with.
                    itemSize = n.CreateTextItems(newOffset, row.ReportItems, o, row.BlockSummaryKeyValues);
                }
                else
                {
                    itemSize = new Size(0, 0);
                }

                if (n is LocationItem)
                {
                    locationReportItem = (LocationItem)n;

                    if (itemSize.Width != 0 && itemSize.Height != 0)
                    {
                        size = MaximumSize(size,
                            new Size(Convert.ToInt32((locationReportItem).Location.X) + itemSize.Width - 1,
                                Convert.ToInt32((locationReportItem).Location.Y) + itemSize.Height + newOffset.Y -
                                offset.Y - 1));
                    }
                }
            }
            else if (n is DataItemHeader header)
            {
                row.DataItemHeaders.Add(header);
            }
            else if (n is PageBreak breakItem)
            {
                switch (breakItem.PageBreakType)
                {
                    case PageBreak.PageBreakTypes.PageStart:
                        {
                            row.PageBreakStart = (PageBreak)n;
                            break;
                        }
                    case PageBreak.PageBreakTypes.PageEnd:
                        {
                            row.PageBreakEnd = (PageBreak)n;
                            break;
                        }
                }
            }
        }

        row.Size = (SizeF)size;
    }

    /// <summary>
    /// Entry point for the report-item layout; it dispatches like ParseTextDataItem and likewise
    /// returns null for any source other than None or Object.
    /// </summary>
    public List<DataSetRow> ParseDataItem()
    {
        switch (Source)
        {
            case DataSources.None:
            {
                return ParseDataItemNone();
            }
            case DataSources.Object:
            {
                return ParseDataItemReflection();
            }
        }

        return null;
    }

    /// <summary>
    /// Float counterpart of ParseTextDataItemNone: one row, no bound object, and extents computed
    /// without the minus one used by the text layout.
    /// </summary>
    private List<DataSetRow> ParseDataItemNone()
    {
        // Calculating the maximum size of the parsed row
        SizeF size = new SizeF();

        DataSetRow row;
        DataSetRow oldRow = null;

        row = new DataSetRow(DataItemId);
        if (Align == Alignments.Bottom) row.Align = Alignments.Bottom;

        if (oldRow != null)
        {
            // Copy the values from oldrow to the new row
            row.ReportItems.Values.Add(oldRow.ReportItems.Values);
            row.ReportItems.BlockSummaryValues.Add(oldRow.ReportItems.BlockSummaryValues);
        }

        size = new SizeF(0, 0);

        PointF offset = new PointF(0, 0);
        LocationItem locationReportItem = null;
        SizeF itemSize;
        PointF newOffset;

        foreach (Base n in Items)
        {
            if (n is not Header && n is not DataItemHeader && n is not PageBreak)
            {
                if (n is LocationItem item && item.PositionBelow)
                {
                    newOffset = new PointF(offset.X, offset.Y + size.Height);
                }
                else
                {
                    newOffset = offset;
                }

                itemSize = n.CreateReportItems(newOffset, row.ReportItems, null);

                if (n is LocationItem)
                {
                    locationReportItem = (LocationItem)n;

                    if (itemSize.Width != 0 && itemSize.Height != 0)
                    {
                        // Extent is location plus size plus the downward shift, e.g. Location
                        // (10,5) with size 20x3 and no shift gives 30x8.
                        size = MaximumSize(size,
                            new SizeF(locationReportItem.Location.X + itemSize.Width,
                                locationReportItem.Location.Y + itemSize.Height + newOffset.Y -
                                offset.Y));
                    }
                }
            }
            else if (n is DataItemHeader header)
            {
                row.DataItemHeaders.Add(header);
            }
            else if (n is PageBreak breakValue)
            {
                switch (breakValue.PageBreakType)
                {
                    case PageBreak.PageBreakTypes.PageStart:
                        {
                            row.PageBreakStart = (PageBreak)n;
                            break;
                        }
                    case PageBreak.PageBreakTypes.PageEnd:
                        {
                            row.PageBreakEnd = (PageBreak)n;
                            break;
                        }
                }
            }
        }

        row.Size = size;

        var rows = new List<DataSetRow> { row };

        // The old row becomes the current row
        oldRow = row;
        row = new DataSetRow(DataItemId);

        return rows;
    }

    /// <summary>
    /// Report-item counterpart of ParseTextDataItemReflection that also tracks block-summary groups
    /// and page flags across consecutive rows.
    /// </summary>
    private List<DataSetRow> ParseDataItemReflection()
    {
        var offset = new PointF(0, 0);

        DataSetRow row = null;
        DataSetRow prevRow = null;

        var dataSet = new List<DataSetRow>();

        object res = null;

        ReflectionGroupBy rgb = null;

        if (Command == "")
        {
            res = _object;
        }
        else
        {
            res = ReflectionUtil.GetObjectData(_object, Command);
        }

        if (res is IEnumerable enumerable)
        {
            // Group the data
            if (GroupByFields != "" && GroupByValues != "")
            {
                rgb = new ReflectionGroupBy();
                res = rgb.GroupBy(enumerable, GroupByFields, GroupByValues);
            }

            // Sort the data
            if (CombinedOrderByFields != "")
            {
                res = GetSortedList(res);
            }

            prevRow = null;

            // Decides per row whether block summary values continue from the previous row; it
            // turns false only right after a group change.
            bool addBlockValuesFromOldItem = true;

            // The possibly grouped and sorted sequence is materialized into a list once before the
            // rows are built.
            List<object> l = ((IEnumerable)res).Cast<object>().ToList();

            foreach (object o in (IEnumerable)l)
            {
                row = new DataSetRow(DataItemId);

                // Null when no block group-by fields are configured, which makes the group-change
                // test below false for every row.
                row.BlockSummaryKeyValues = GetSummarizeBlockGroupByFieldValues(o);

                // Check if the block summary section must be printed
                if (row.BlockSummaryKeyValues != null && prevRow != null && prevRow.BlockSummaryKeyValues != null &&
                    !CompareResData(row.BlockSummaryKeyValues, prevRow.BlockSummaryKeyValues))
                {
                    // Differing key values mark the previous row as the last of its group so its
                    // block summary is printed, and the new row restarts block totals; e.g. keys
                    // Region North then South flag the North row, while North then North flags
                    // nothing.
                    prevRow.BlockSummaryNeeded = true;
                    addBlockValuesFromOldItem = false;
                    // With the block new-page option, the first row of each new group starts a
                    // page.
                    if (_summarizeBlockNewPage)
                    {
                        row.NewPage = true;
                    }
                }
                else
                {
                    addBlockValuesFromOldItem = true;
                }

                // Check about the new page parameter
                if (_newPage && prevRow == null)
                {
                    // _newPage affects only the first element, through a flag separate from
                    // NewPage.
                    row.NewPageForFirstItem = true;
                }

                // The per-item flag forces a new page for every row, including the first,
                // independently of the group logic above.
                if (_newPageForEveryItem)
                {
                    row.NewPage = true;
                }

                // The row's key values go on to each child's CreateReportItems together with the
                // object.
                ParseDataItemSingleReflection(o, row, prevRow, offset, addBlockValuesFromOldItem,
                    row.BlockSummaryKeyValues);
                dataSet.Add(row);

                // The current row becomes the old row
                prevRow = row;
            }

            // If there is no item after the queries items set BlockSummaryNeeded to print the block summary section only once if needed
            if (_summarizeBlockGroupByFields != "" && row != null)
            {
                // The last row closes the final group whenever block grouping is configured, since
                // no later row can trigger the change test; with no elements row is null and
                // nothing is flagged.
                row.BlockSummaryNeeded = true;
            }
        }
        else if (res != null)
        {
            // Parse a single row that contains a single item
            row = new DataSetRow(DataItemId);

            // A single object has no neighbour, so block values carry over unconditionally and the
            // key values are whatever the new row was constructed with.
            ParseDataItemSingleReflection(res, row, null, offset, true, row.BlockSummaryKeyValues);
            dataSet.Add(row);
        }

        return dataSet;
    }


    /// <summary>
    /// True only when both dictionaries are non-null, equal in count, and every key of the first
    /// maps to an equal value in the second: two nulls match, null against non-null differs, and
    /// other values are compared with CompareTo; a pair that is not both IComparable counts as
    /// equal.
    /// </summary>
    private static bool CompareResData(Dictionary<string, object> res1, Dictionary<string, object> res2)
    {
        if (res1 == null || res2 == null)
        {
            return false;
        }

        // Check count
        if (res1.Count != res2.Count)
        {
            return false;
        }

        // Compare values
        foreach (string key in res1.Keys)
        {
            object value1 = res1[key];
            object value2 = res2[key];

            // Compare values
            if (value1 == null || value2 == null)
            {
                // Reached with at least one null, so this differs exactly when only one side is
                // null.
                if (value1 != value2)
                {
                    return false;
                }
            }
            else
            {
                if (value1 is IComparable comparable &&
                    value2 is IComparable && comparable.CompareTo(value2) != 0)
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Reads each comma-separated field of the inherited _summarizeBlockGroupByFields from the
    /// object, keyed by the field text as written and untrimmed, e.g. "Region,Year" gives keys
    /// Region and Year. Returns null, not an empty dictionary, when no fields are configured.
    /// </summary>
    private Dictionary<string, object> GetSummarizeBlockGroupByFieldValues(object o)
    {
        var res = new Dictionary<string, object>();
        if (_summarizeBlockGroupByFields == "")
        {
            return null;
        }

        // Get the list of summarize block group-by field names
        string[] fields = _summarizeBlockGroupByFields.Split(',');
        foreach (string field in fields)
        {
            object value = ReflectionUtil.GetObjectData(o, field);
            res[field] = value;
        }

        return res;
    }

    /// <summary>
    /// Lays out one object into the row for the report-item path; unlike the text path it does not
    /// call CheckCondition itself, and it keeps DataItemSummary and DataItemBlockSummary children
    /// on the row instead of laying them out.
    /// </summary>
    private void ParseDataItemSingleReflection(object o, DataSetRow row, DataSetRow oldRow, PointF offset,
        bool addBlockValuesFromOldRow, Dictionary<string, object> blockSummaryKeyValues)
    {
        // Calculating the maximum size of the parsed row
        var size = new SizeF();

        if (Align == Alignments.Bottom) row.Align = Alignments.Bottom;

        SizeF itemSize;
        PointF newOffset;

        if (oldRow != null)
        {
            // Copy the values and fonts from oldrow to the new row
            row.ReportItems.Values.Add(oldRow.ReportItems.Values);
            // Block summary values continue only within one group; after a group change they
            // restart with this row.
            if (addBlockValuesFromOldRow)
            {
                row.ReportItems.BlockSummaryValues.Add(oldRow.ReportItems.BlockSummaryValues);
            }
        }

        size = new SizeF(0, 0);

        LocationItem locationReportItem = null;
        foreach (Base n in Items)
        {
            if (n is not Header && n is not DataItemHeader && n is not PageBreak && n is not DataItemSummary &&
                n is not DataItemBlockSummary)
            {
                // If the item is positioned below another item then the position is dependent of the previous items
                if (n is LocationItem item && item.PositionBelow)
                {
                    // Same downward shift as the text layout, but extents here omit the minus one.
                    newOffset = new PointF(offset.X, offset.Y + size.Height);
                }
                else
                {
                    newOffset = offset;
                }

                itemSize = n.CreateReportItems(newOffset, row.ReportItems, o, blockSummaryKeyValues);

                if (n is LocationItem)
                {
                    locationReportItem = (LocationItem)n;

                    if (itemSize.Width != 0 && itemSize.Height != 0)
                    {
                        size = MaximumSize(size,
                            new SizeF(locationReportItem.Location.X + itemSize.Width,
                                locationReportItem.Location.Y + itemSize.Height + newOffset.Y -
                                offset.Y));
                    }
                }
            }
            else if (n is DataItemHeader header)
            {
                row.DataItemHeaders.Add(header);
            }
            else if (n is DataItemSummary summary)
            {
                // Summaries are collected on the row in child order for later rendering.
                row.DataItemSummaries.Add(summary);
            }
            else if (n is DataItemBlockSummary summary1)
            {
                row.DataItemBlockSummaries.Add(summary1);
            }
            else if (n is PageBreak breakValue)
            {
                switch (breakValue.PageBreakType)
                {
                    case PageBreak.PageBreakTypes.PageStart:
                        {
                            row.PageBreakStart = (PageBreak)n;
                            break;
                        }
                    case PageBreak.PageBreakTypes.PageEnd:
                        {
                            row.PageBreakEnd = (PageBreak)n;
                            break;
                        }
                }
            }
        }

        row.Size = size;
    }
}
