/*
 * Builds a tree of report elements from an XML node and lays that tree out. Parsing first runs the
 * inherited LocationItem parse for the node's own attributes. It then walks the node's direct
 * children and turns each recognised element name into an item, either through one of the injected
 * factories or by constructing it directly, and appends it to Items. Layout comes in four
 * overloads, CreateReportItems and CreateTextItems, each with and without a data object. Each
 * places every accepted child relative to the container's adjusted offset, grows a running total
 * size from the children's extents and returns it. IsChildToBeParsed decides which children take
 * part in layout, based on both the container's type and the child's type.
 */
using Microsoft.Maui.Graphics;
using Cyritia.Drawing;
using Cyritia.Main.Report.Items;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

//
// ContainerItem class will parse XML nodes <header>, <dataset>,
// <block>, <border>, <image>, <barcode>, <item>, <data>, <pagenumber>,
// <imagedata>, <dataitem>, <line>, <pagebreak>, <query>, <dataitemheader>,
// <dataitemsummary>, <dataitemblocksummary>
//

namespace Cyritia.Main.Report.Parsers
{
    /// <summary>
    /// Base for elements that own child items; each child is parsed with this instance as its parse
    /// parent and later laid out relative to this instance's position.
    /// </summary>
    public class ContainerItem : LocationItem
    {
        #region Fields
        /// <summary>
        /// Factories for the child element kinds that are not constructed directly; each one
        /// receives the report, this container and the child XML node.
        /// </summary>
        protected readonly IDataItemBlockSummaryFactory _dataItemBlockSummaryFactory;
        protected readonly IDataItemSummaryFactory _dataItemSummaryFactory;
        protected readonly IDataItemHeaderFactory _dataItemHeaderFactory;
        protected readonly IQueryFactory _parsersQueryFactory;
        protected readonly IPageBreakFactory _pageBreakFactory;
        protected readonly IDataItemFactory _dataItemFactory;
        protected readonly IBarCodeFactory _barCodeFactory;
        protected readonly IBlockFactory _blockFactory;
        protected readonly IDataSetFactory _dataSetFactory;
        protected readonly IHeaderFactory _parsersHeaderFactory;
        protected readonly IDataFactory _dataFactory;
        protected readonly IImageFactory _imageFactory;
        /// <summary>
        /// Children in document order; layout walks them in this order, so a PositionBelow child
        /// sees only the height accumulated from the children before it.
        /// </summary>
        protected ItemList _items;
        #endregion

        #region Properties
        /// <summary>
        /// The setter replaces the whole list; items already parsed into the old list are not
        /// carried over.
        /// </summary>
        public ItemList Items
        {
            get { return _items; }
            set { _items = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Builds a container with every factory set but parses nothing, so Items starts empty
        /// until ParseXML is called.
        /// </summary>
        public ContainerItem(
            IDataItemBlockSummaryFactory dataItemBlockSummaryFactory,
            IDataItemSummaryFactory dataItemSummaryFactory,
            IDataItemHeaderFactory dataItemHeaderFactory,
            IQueryFactory parsersQueryFactory,
            IPageBreakFactory pageBreakFactory,
            IDataItemFactory dataItemFactory,
            IBarCodeFactory barCodeFactory,
            IBlockFactory blockFactory,
            IDataSetFactory dataSetFactory,
            IHeaderFactory parsersHeaderFactory,
            IDataFactory dataFactory,
            IImageFactory imageFactory,
            Report report)
            : base(report)
        {
            _dataItemBlockSummaryFactory = dataItemBlockSummaryFactory;
            _dataItemSummaryFactory = dataItemSummaryFactory;
            _dataItemHeaderFactory = dataItemHeaderFactory;
            _parsersQueryFactory = parsersQueryFactory;
            _pageBreakFactory = pageBreakFactory;
            _dataItemFactory = dataItemFactory;
            _barCodeFactory = barCodeFactory;
            _blockFactory = blockFactory;
            _dataSetFactory = dataSetFactory;
            _parsersHeaderFactory = parsersHeaderFactory;
            _dataFactory = dataFactory;
            _imageFactory = imageFactory;
            // The new ItemList is given this container as its owner.
            _items = new ItemList(this);
        }

        /// <summary>
        /// Builds the container and parses n at once; the factories must be assigned before
        /// ParseXML runs, because ParseXMLChildren calls them.
        /// </summary>
        public ContainerItem(
            IDataItemBlockSummaryFactory dataItemBlockSummaryFactory,
            IDataItemSummaryFactory dataItemSummaryFactory,
            IDataItemHeaderFactory dataItemHeaderFactory,
            IQueryFactory parsersQueryFactory,
            IPageBreakFactory pageBreakFactory,
            IDataItemFactory dataItemFactory,
            IBarCodeFactory barCodeFactory,
            IBlockFactory blockFactory,
            IDataSetFactory dataSetFactory,
            IHeaderFactory parsersHeaderFactory,
            IDataFactory dataFactory,
            IImageFactory imageFactory,
            Report report,
            Base parseParent,
            XmlNode n)
            : this(dataItemBlockSummaryFactory, dataItemSummaryFactory, dataItemHeaderFactory, parsersQueryFactory,
            pageBreakFactory, dataItemFactory, barCodeFactory, blockFactory, dataSetFactory, parsersHeaderFactory,
            dataFactory, imageFactory, report)
        {
            _dataItemBlockSummaryFactory = dataItemBlockSummaryFactory;
            _dataItemSummaryFactory = dataItemSummaryFactory;
            _dataItemHeaderFactory = dataItemHeaderFactory;
            _parsersQueryFactory = parsersQueryFactory;
            _pageBreakFactory = pageBreakFactory;
            _dataItemFactory = dataItemFactory;
            _barCodeFactory = barCodeFactory;
            _blockFactory = blockFactory;
            _dataSetFactory = dataSetFactory;
            _parsersHeaderFactory = parsersHeaderFactory;
            _dataFactory = dataFactory;
            _imageFactory = imageFactory;
            _items = new ItemList(this);
            // ParseXML is virtual, so a derived override runs here even though no derived
            // constructor body has executed yet.
            ParseXML(parseParent, n);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Parses the container's own attributes through the base first, then its children; it
        /// reports success whatever ParseXMLChildren returns.
        /// </summary>
        public override bool ParseXML(Base parseParent, XmlNode n)
        {
            base.ParseXML(parseParent, n);
            ParseXMLChildren(n, this);
            return true;
        }

        /// <summary>
        /// Walks only the direct children of node; nested elements are handled when each child's
        /// own factory or constructor parses it. Names are matched case-sensitively, and any
        /// unlisted name is skipped, including text and comment nodes whose Name is "#text" or
        /// "#comment". New items go into parent.Items but receive this as their parse parent;
        /// ParseXML passes this for both. The return value is always false.
        /// </summary>
        private bool ParseXMLChildren(XmlNode node, ContainerItem parent)
        {
            // Iterate through all children.
            foreach (XmlNode child in node.ChildNodes)
            {
                switch (child.Name)
                {
                    case "header":
                        parent.Items.Add(
                            _parsersHeaderFactory.Create(_report, this, child));
                        break;
                    case "dataset":
                        parent.Items.Add(
                            _dataSetFactory.Create(_report, this, child));
                        break;
                    case "block":
                        parent.Items.Add(
                            _blockFactory.Create(_report, this, child));
                        break;
                    case "border":
                        // Border, Item, PageNumber, ImageData and Line are constructed directly
                        // rather than through a factory.
                        parent.Items.Add(new Border(_report, this, child));
                        break;
                    case "image":
                        parent.Items.Add(
                            _imageFactory.Create(_report, this, child));
                        break;
                    case "barcode":
                        parent.Items.Add(
                            _barCodeFactory.Create(_report, this, child));
                        break;
                    case "item":
                        parent.Items.Add(new Item(_report, this, child));
                        break;
                    case "data":
                        parent.Items.Add(
                            _dataFactory.Create(_report, this, child));
                        break;
                    case "pagenumber":
                        parent.Items.Add(new PageNumber(_report, this, child));
                        break;
                    case "imagedata":
                        parent.Items.Add(new ImageData(_report, this, child));
                        break;
                    case "dataitem":
                        parent.Items.Add(
                            _dataItemFactory.Create(_report, this, child));
                        break;
                    case "line":
                        parent.Items.Add(new Line(_report, this, child));
                        break;
                    case "pagebreak":
                        parent.Items.Add(
                            _pageBreakFactory.Create(_report, this, child));
                        break;
                    case "query":
                        parent.Items.Add(
                            _parsersQueryFactory.Create(_report, this, child));
                        break;
                    case "dataitemheader":
                        parent.Items.Add(
                            _dataItemHeaderFactory.Create(_report, this, child));
                        break;
                    case "dataitemsummary":
                        parent.Items.Add(
                            _dataItemSummaryFactory.Create(_report, this, child));
                        break;
                    case "dataitemblocksummary":
                        parent.Items.Add(
                            _dataItemBlockSummaryFactory.Create(_report, this, child));
                        break;
                    default:
                        break;
                }
            }
            return false;
        }

        //
        // Add a border background to fill in a section.
        //
        private void AddBorderBackground(
            PointF offset, ReportItemList itemList, SizeF totalSize)
        {
            Border border = null;
            // A transparent back color emits nothing, so a container without a background adds no
            // item to the list.
            if (_backColor == Colors.Transparent)
                return;

            // The background is a solid Border with zero location and the accumulated totalSize,
            // and it is given the same offset as the children; it is added to itemList after all
            // the child items.
            border = new Border(_report);
            border.Location = new PointF(0, 0);
            border.Size = totalSize;
            border.BackColor = _backColor;
            border.Solid = true;
            border.CreateReportItems(offset, itemList, null);
        }

        /// <summary>
        /// Lays the container out without a data object. totalSize starts as the base item's size,
        /// and newOffset is offset shifted by this container's Location. Each accepted child is
        /// placed at newOffset unless it is PositionBelow. After each LocationItem child, its
        /// border is emitted and totalSize is combined through MaximumSize with the child's
        /// Location plus its returned size.
        /// </summary>
        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList,
            Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF size = new SizeF();
            SizeF totalSize = new SizeF();
            PointF newOffset;
            LocationItem ritem = null;
            PointF indexOffset;

            totalSize = base.CreateReportItems(offset, itemList, blockSummaryKeyValues);

            // Get the new offset after any modifications.
            newOffset = AdjustOffset(offset);

            foreach (Base item in Items)
            {
                if (IsChildToBeParsed(item))
                {
                    if ((item is LocationItem) &&
                        ((LocationItem)item).PositionBelow)
                    {
                        // A PositionBelow child starts below everything measured so far: with
                        // newOffset (10, 20) and totalSize.Height 30, it is laid out at (10, 50).
                        indexOffset = new PointF(newOffset.X, newOffset.Y + totalSize.Height);
                    }
                    else
                        indexOffset = newOffset;

                    // The size the child returns here is what both its border and the container
                    // extent below are built from.
                    size = item.CreateReportItems(indexOffset, itemList, blockSummaryKeyValues);

                    if (item is LocationItem)
                    {
                        //
                        // If the child is another containeritem derivative then
                        // it may also have a border drawn around it.  This 
                        // could change the containeritem size and positioning.
                        //
                        ritem = (LocationItem)item;

                        // The border is drawn at the child's Location shifted by indexOffset, as
                        // in the data overload below.
                        ritem.CreateBorder(new PointF(ritem.Location.X + indexOffset.X, ritem.Location.Y + indexOffset.Y)
                            , itemList, size);

                        // Extent is measured in the container's own coordinates: a child at
                        // Location (5, 8) that returns size (40, 12) offers (45, 20) to
                        // MaximumSize.
                        totalSize = MaximumSize(totalSize,
                            new SizeF(ritem.Location.X + size.Width, ritem.Location.Y + size.Height));
                    }
                }
            }

            // Emitted after the loop so that totalSize already includes every accepted child.
            AddBorderBackground(newOffset, itemList, totalSize);

            return totalSize;
        }

        /// <summary>
        /// Same layout as the overload above, but each child also receives the data object, and the
        /// container's condition is checked first.
        /// </summary>
        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, object obj,
            Dictionary<string, object> blockSummaryKeyValues)
        {
            SizeF size = new SizeF();
            SizeF totalSize = new SizeF();
            PointF newOffset;
            LocationItem ritem = null;
            PointF indexOffset;
            float additionalOffset = 0;

            totalSize = base.CreateReportItems(offset, itemList, obj, blockSummaryKeyValues);

            // When CheckCondition rejects obj, only the base size is returned, and no children,
            // borders or background are produced.
            if (!CheckCondition(obj))
                return totalSize;

            // Get the new offset after any modifications.
            newOffset = AdjustOffset(offset);

            foreach (Base item in Items)
            {
                if (IsChildToBeParsed(item))
                {
                    if ((item is LocationItem) &&
                        ((LocationItem)item).PositionBelow)
                    {
                        indexOffset = new PointF(newOffset.X, newOffset.Y + totalSize.Height);
                        // additionalOffset keeps the downward shift so the extent below includes
                        // it: with totalSize.Height 30 and a child at Location.Y 0 that returns
                        // height 12, the candidate height is 0 + 12 + 30 = 42.
                        additionalOffset = totalSize.Height;
                    }
                    else
                    {
                        indexOffset = newOffset;
                        additionalOffset = 0;
                    }

                    size = item.CreateReportItems(indexOffset, itemList, obj, blockSummaryKeyValues);

                    if (item is LocationItem)
                    {
                        //
                        // If the child is another containeritem derivative then
                        // it may also have a border drawn around it.  This 
                        // could change the containeritem size and positioning.
                        //
                        ritem = (LocationItem)item;

                        // ritem.Location is being added to indexOffset when using in function CreateReportItemBorder  
                        ritem.CreateBorder(new PointF(ritem.Location.X + indexOffset.X, ritem.Location.Y + indexOffset.Y)
                            , itemList, size);

                        totalSize = MaximumSize(totalSize,
                            new SizeF(ritem.Location.X + size.Width, ritem.Location.Y + size.Height + additionalOffset));
                    }
                }
            }

            AddBorderBackground(newOffset, itemList, totalSize);

            return totalSize;
        }


        /// <summary>
        /// Text-layout counterpart of CreateReportItems using Point and Size; it follows the same
        /// child loop but emits no borders and no background.
        /// </summary>
        public override Size CreateTextItems(Point offset, ReportItemList itemList,
            Dictionary<string, object> blockSummaryKeyValues)
        {
            Size size = new Size();
            Size totalSize = new Size();
            Point newOffset;
            LocationItem ritem = null;
            Point indexOffset;

            totalSize = base.CreateTextItems(offset, itemList, blockSummaryKeyValues);

            // The Point overload of AdjustOffset truncates Location and subtracts one on each
            // axis; see LocationItem.
            newOffset = AdjustOffset(offset);

            foreach (Base item in Items)
            {
                if (IsChildToBeParsed(item))
                {
                    if ((item is LocationItem) &&
                        ((LocationItem)item).PositionBelow)
                    {
                        indexOffset = new Point(newOffset.X, newOffset.Y + totalSize.Height);
                    }
                    else
                        indexOffset = newOffset;

                    size = item.CreateTextItems(indexOffset, itemList, blockSummaryKeyValues);

                    if (item is LocationItem)
                    {
                        //
                        // If the child is another containeritem derivative then
                        // it may also have a border drawn around it.  This 
                        // could change the containeritem size and positioning.
                        //
                        ritem = (LocationItem)item;

                        // Extent here is measured from the offset passed in, not newOffset: with
                        // offset (1, 1), Location (10, 4) and a child size (20, 3), the candidate
                        // is (10 - 1 + 20 - 1, 4 - 1 + 3 - 1) = (28, 5). Convert.ToInt32 rounds
                        // Location to the nearest integer, sending halves to the even value,
                        // unlike the truncating cast in AdjustOffset.
                        totalSize = MaximumSize(totalSize,
                            new Size(Convert.ToInt32(ritem.Location.X) - offset.X + size.Width - 1,
                                     Convert.ToInt32(ritem.Location.Y) - offset.Y + size.Height - 1));
                    }
                }
            }

            return totalSize;
        }

        public override Size CreateTextItems(Point offset, ReportItemList itemList, object obj,
            Dictionary<string, object> blockSummaryKeyValues)
        {
            Size size = new Size();
            Size totalSize = new Size();
            Point newOffset;
            LocationItem ritem = null;
            Point indexOffset;
            int additionalOffset = 0;

            totalSize = base.CreateTextItems(offset, itemList, obj, blockSummaryKeyValues);

            // offset itself is overwritten with the adjusted value, so the extent calculation
            // below subtracts the adjusted origin rather than the one passed in.
            offset = AdjustOffset(offset);
            newOffset = offset;

            foreach (Base item in Items)
            {
                if (IsChildToBeParsed(item))
                {
                    if ((item is LocationItem) &&
                        ((LocationItem)item).PositionBelow)
                    {
                        indexOffset = new Point(newOffset.X, newOffset.Y + totalSize.Height);
                        // The (int) cast drops any fractional part of the height before it is
                        // added to the child's vertical extent below.
                        additionalOffset = (int)totalSize.Height;
                    }
                    else
                    {
                        indexOffset = newOffset;
                        additionalOffset = 0;
                    }

                    size = item.CreateTextItems(indexOffset, itemList, obj, blockSummaryKeyValues);

                    if (item is LocationItem)
                    {
                        //
                        // If the child is another containeritem derivative then
                        // it may also have a border drawn around it.  This 
                        // could change the containeritem size and positioning.
                        //
                        ritem = (LocationItem)item;

                        totalSize = MaximumSize(totalSize,
                            new Size(Convert.ToInt32(ritem.Location.X) - offset.X + size.Width - 1,
                                     Convert.ToInt32(ritem.Location.Y) - offset.Y + size.Height - 1 + additionalOffset));
                    }
                }
            }

            return totalSize;
        }

        /// <summary>
        /// Checks that the specified ReportItem should be included while iterating the ContainerItem's child collection.
        /// </summary>
        /// <param name="itm">ReportItem to check for inclusion</param>
        /// <returns>True if the item should be included.</returns>
        public bool IsChildToBeParsed(Base itm)
        {
            // Check if the current ReportItem is an instance of the Template class
            if (this is Template)
            {
                // Template objects only care about ImageData, DataSet and Header items... all other items will be ignored
                if ((itm is ImageData) || (itm is DataSet) || (itm is Header))
                {
                    return true;
                }
            }
            else
            {
                // Queries are ignored because they are collections of data rather than visible items
                if ((this is DataSet) || (this is Query))
                {
                    return false;
                }

                // Only these container kinds lay out children, and only children of the types
                // listed next. Every test uses is, so subclasses of a listed type match too.
                // Children matching none of the listed types are skipped.
                if ((this is DataItem) || (this is Header) || (this is Block) || (this is PageBreak) || (this is DataItemHeader) || 
                    (this is DataItemSummary) || (this is DataItemBlockSummary))
                {
                    if ((itm is Block) || (itm is Border) || (itm is Data) || (itm is DataSet) || (itm is Header) ||
                        (itm is Image) || (itm is BarCode) || (itm is Item) || (itm is Line) || (itm is PageNumber) ||
                        (itm is Query))
                    {
                        return true;
                    }
                }
            }

            // A rejected child, or any container that is neither a Template nor one of the listed
            // kinds, falls through to false, so such containers lay out no children at all.
            return false;
        }
        #endregion Methods
    }
}
