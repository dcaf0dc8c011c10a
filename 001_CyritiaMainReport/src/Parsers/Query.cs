/*
 * A query container that repeats its child items once for each element of a collection read from a
 * data object. When the source is Object, the data object is either the query's own _object
 * (Absolute access) or the row object supplied by the caller (Relative access). Command is
 * resolved against that object by reflection, and the result is optionally grouped and then
 * sorted. Each element becomes one row of child items, with rows stacked downward. The graphical
 * (float) path and the text (int) path follow this same shape, and each returns the larger of the
 * base container's size and the total extent of the rows.
 */
using System.Xml;
using Microsoft.Maui.Graphics;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Report.Parsers
{
    public class Query : QueryContainer
	{
        public Query(IHeaderFactory parsersHeaderFactory, IDataSetFactory dataSetFactory, IBlockFactory blockFactory, IBarCodeFactory barCodeFactory, IDataItemFactory dataItemFactory, IPageBreakFactory pageBreakFactory, IQueryFactory parsersQueryFactory, IDataItemHeaderFactory dataItemHeaderFactory, IDataItemSummaryFactory dataItemSummaryFactory, IDataItemBlockSummaryFactory dataItemBlockSummaryFactory, IImageFactory imageFactory, IDataFactory dataFactory, Report report) 
            : base(dataItemBlockSummaryFactory, dataItemSummaryFactory, dataItemHeaderFactory, parsersQueryFactory, pageBreakFactory, dataItemFactory, barCodeFactory, blockFactory, dataSetFactory, parsersHeaderFactory, dataFactory, imageFactory, report)
        {
        }

        public Query(IHeaderFactory parsersHeaderFactory, IDataSetFactory dataSetFactory, IBlockFactory blockFactory, IBarCodeFactory barCodeFactory, IDataItemFactory dataItemFactory, IPageBreakFactory pageBreakFactory, IQueryFactory parsersQueryFactory, IDataItemHeaderFactory dataItemHeaderFactory, IDataItemSummaryFactory dataItemSummaryFactory, IDataItemBlockSummaryFactory dataItemBlockSummaryFactory, IImageFactory imageFactory, IDataFactory dataFactory, Report report, Base parseParent, XmlNode n) : this(parsersHeaderFactory, dataSetFactory, blockFactory, barCodeFactory, dataItemFactory, pageBreakFactory, parsersQueryFactory, dataItemHeaderFactory, dataItemSummaryFactory, dataItemBlockSummaryFactory, imageFactory, dataFactory, report)
        {
            ParseXML(parseParent, n);
        }

        public override bool ParseXML(Base parseParent, XmlNode n)
        {
            base.ParseXML(parseParent, n);
            return true;
        }

        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, System.Collections.Generic.Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF size = default;

            size = base.CreateReportItems(offset, itemList, blockSummaryKeyValues);
            offset = AdjustOffset(offset);
            // This overload has no row object, so CreateDataItems receives null. With Relative
            // access, that null is what Command is resolved against.
            return MaximumSize(size, CreateDataItems(offset, itemList));
        }

        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, object obj, System.Collections.Generic.Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF size = default;

            size = base.CreateReportItems(offset, itemList, obj, blockSummaryKeyValues);
            offset = AdjustOffset(offset);
            // The caller's row object is forwarded so that Relative access can read from it.
            return MaximumSize(size, CreateDataItems(offset, itemList, obj));
        }

        private SizeF CreateDataItems(PointF offset, ReportItemList itemlist)
        {
            return CreateDataItems(offset, itemlist, null);
        }

        private SizeF CreateDataItems(PointF offset, ReportItemList itemlist, object obj)
        {
            object data = null;

            // Only the Object source produces rows; every other source adds no items and returns a
            // zero size. If _dataAccess matches neither case, data stays null.
            switch (_source)
            {
                case DataSources.Object:
				    switch (_dataAccess)
				    {
					    case DataAccesses.Absolute:
				                data = _object;
								break;
						case DataAccesses.Relative:
				                data = obj;
								break;
					}
                    
	                // No block-summary values are forwarded, so child items laid out from here
	                // always receive null for them.
	                return CreateDataReflectionItems(offset, itemlist, data, null);
            }

            return new SizeF(0, 0);
        }

        private SizeF CreateDataReflectionItems(PointF offset, ReportItemList itemList, object obj, System.Collections.Generic.Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF totalSize = new SizeF(0, 0);
            SizeF rowSize = default;
            LocationItem itm = null;
            SizeF itemSize = default;
            PointF loc = default;
            object data = null;
            float yoffset = 0;
            PointF newOffset = default;

            // Resolves Command against obj through ReflectionUtil; the result decides whether any
            // rows are produced.
            data = ReflectionUtil.GetObjectData(obj, Command, false);

            // A null or non-collection result adds no items and returns a zero size.
            if (!(data is System.Collections.IEnumerable))
            {
				// Change - It's not an list!
                return totalSize;
            }

            if (data is System.Collections.IEnumerable)
            {
                // Grouping needs both group-by fields and group-by values. If either is an empty
                // string, the data stays ungrouped.
                if (_groupByFields != "" && _groupByValues != "")
                {
                    ReflectionGroupBy thisGroupBy = new ReflectionGroupBy();
                    data = thisGroupBy.GroupBy((System.Collections.IEnumerable)data, _groupByFields, _groupByValues);
                }

                // Sorting runs after grouping, so when both apply, it orders the grouped result.
                if (CombinedOrderByFields != "")
                {
                    System.Collections.IEnumerable enumerator = (System.Collections.IEnumerable)GetSortedList(data);

                    data = enumerator;
                }
            }

            loc = offset;
            yoffset = 0;

            // Rows stack vertically because loc.Y advances by each row's computed height. Example:
            // starting at Y=100, rows with computed heights 12 and 20 start at 100 and 112, and
            // totalSize ends 32 high.
            foreach (object item in (System.Collections.IEnumerable)data)
            {
                rowSize = new SizeF(0, 0);
                foreach (Base thisItem in Items)
                {
                    // A PositionBelow item starts under the extent gathered so far from earlier
                    // items in the same row. All other items share the row's top-left offset.
                    if (thisItem is LocationItem thisLocationItem && thisLocationItem.PositionBelow)
                    {
                        newOffset = new PointF(loc.X, loc.Y + rowSize.Height);
                    }
                    else
                    {
                        newOffset = loc;
                    }

                    // Each child receives the current element as its data object, which is what a
                    // nested Query with Relative access reads from.
                    itemSize = thisItem.CreateReportItems(newOffset, itemList, item, blockSummaryKeyValues);

                    // Only LocationItem children contribute to the row size. Other children are
                    // still laid out but do not push later rows down.
                    if (thisItem is LocationItem thisItem2)
                    {
                        itm = thisItem2;

                        // Items with no height leave the row size unchanged; the row takes the
                        // largest extent of its items.
                        if (itemSize.Width >= 0 && itemSize.Height > 0)
                        {
                            // The extent is measured from the item's own Location plus its size,
                            // not from newOffset. Example: an item at Location (10, 5) returning
                            // 40x12 stretches the row to at least 50x17.
                            rowSize = MaximumSize(rowSize, new SizeF(itm.Location.X + itemSize.Width, itm.Location.Y + (itemSize.Height)));
                        }
                    }
                }

                // yoffset is the sum of earlier row heights, so this gives the bottom of the
                // current row measured from the first row's top.
                totalSize = MaximumSize(new SizeF(rowSize.Width, rowSize.Height+yoffset), totalSize);
                yoffset += rowSize.Height;
                loc.Y += rowSize.Height;
            }
            return totalSize;
        }

        public override Size CreateTextItems(Point offset, ReportItemList itemList, System.Collections.Generic.Dictionary<string, object> blockSummaryKeyValues)
        {
            Size size = default;

            size = base.CreateTextItems(offset, itemList, blockSummaryKeyValues);
            offset = AdjustOffset(offset);
            return MaximumSize(size, CreateTextDataItems(offset, itemList));
        }

        public override Size CreateTextItems(Point offset, ReportItemList itemList, object obj, System.Collections.Generic.Dictionary<string, object> blockSummaryKeyValues)
        {
            Size size = default;

            size = base.CreateTextItems(offset, itemList, obj, blockSummaryKeyValues);
            offset = AdjustOffset(offset);
            return MaximumSize(size, CreateTextDataItems(offset, itemList, obj));
        }

        private Size CreateTextDataItems(Point offset, ReportItemList itemlist)
        {
            return CreateTextDataItems(offset, itemlist, null);
        }

        private Size CreateTextDataItems(Point offset, ReportItemList itemlist, object obj)
        {
            object data = null;

            switch (_source)
            {
                case DataSources.Object:
				    switch (_dataAccess)
				    {
					    case DataAccesses.Absolute:
				                data = _object;
								break;
						case DataAccesses.Relative:
				                data = obj;
								break;
					}
                    
	                return CreateTextDataReflectionItems(offset, itemlist, data);
            }

            return new Size(0, 0);
        }

        private Size CreateTextDataReflectionItems(Point offset, ReportItemList itemList, object obj)
        {
            Size totalSize = new Size(0, 0);
            Size rowSize = default;
            LocationItem itm = null;
            Size itemSize = default;
            Point loc = default;
            object data = null;
            // Holds the extra downward shift of a PositionBelow item. Unlike the float path, the
            // text path adds this shift to the row extent.
            int indYOffset = 0;
            Point newOffset = default;
            int yoffset = 0;
            ReflectionGroupBy thisGroupBy = null;

            data = ReflectionUtil.GetObjectData(obj, Command, false);

            if (!(data is System.Collections.IEnumerable)) 
            {
                return totalSize;
            }

            if (data is System.Collections.IEnumerable)
            {
                if (_groupByFields != "" && _groupByValues != "")
                {
                    thisGroupBy = new ReflectionGroupBy();
                    data = thisGroupBy.GroupBy((System.Collections.IEnumerable)data, _groupByFields, _groupByValues);
                }

                if (CombinedOrderByFields != "")
                {
                    System.Collections.IEnumerable enumerator = (System.Collections.IEnumerable)GetSortedList(data);

                    data = enumerator;
                }
            }

            loc = offset;
            yoffset = 0;

            foreach (object item in (System.Collections.IEnumerable)data)
            {
                rowSize = new Size(0, 0);
                foreach (Base thisItem in Items)
                {
                    if (thisItem is LocationItem thisItem1 && thisItem1.PositionBelow)
                    {
                        newOffset = new Point(loc.X, loc.Y + rowSize.Height);
                        indYOffset = (int)(rowSize.Height);
                    }
                    else
                    {
                        newOffset = loc;
                        indYOffset = 0;
                    }

                    // Children whose condition fails for the current element lay out nothing and
                    // count as 0x0. The float path makes no such check.
                    if (thisItem.CheckCondition(item)) 
                    {
                        // Block-summary values are always passed as null in the text path.
                        itemSize = thisItem.CreateTextItems(newOffset, itemList, item, null);
                    }
                    else
                    {
                        itemSize = new Size(0, 0);
                    }

                    if (thisItem is LocationItem thisItem2)
                    {
                        itm = thisItem2;
                        // Each extent is reduced by 1 in both directions, and zero-height items
                        // are not skipped. Example: an item at (3, 2) sized 10x1 with no
                        // PositionBelow gives a row extent of 12x2.
                        rowSize = MaximumSize(
                            rowSize, 
                            new Size(
                                Convert.ToInt32(itm.Location.X) + itemSize.Width - 1, 
                                Convert.ToInt32(itm.Location.Y) + itemSize.Height - 1 + indYOffset));
                    }

                }

                // As in the float path, the row's bottom is offset by the heights of all earlier
                // rows.
                totalSize = MaximumSize(new Size(rowSize.Width, rowSize.Height+yoffset), totalSize);
                yoffset += (int)rowSize.Height;
                loc.Y += rowSize.Height;
            }
            return totalSize;
        }
    }
}
