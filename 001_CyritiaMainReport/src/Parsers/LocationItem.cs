/*
 * Reads an element's position, size, font, fill and border settings from its XML node. It also
 * provides the offset arithmetic, border emission and character fill that container layout builds
 * on. ParseXML fills the properties once. CreateReportItems passes straight to the base, while
 * CreateTextItems may first emit a fill item before combining the base result with the parsed
 * size. ContainerItem calls AdjustOffset to find where its children start, and calls CreateBorder
 * after laying out each child.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.Maui.Graphics;
using Cyritia.Drawing;
using Cyritia.Main.Report.Items;

//
// LocationItem class will parse <location> and <size> for the following XML
// nodes <header>, <dataset>, <block>, <border>, <image>, <barcode>, <item>, <data>,
// <pagenumber>, <imagedata>, <dataitem>, <line>, <pagebreak>, <dataitemsummary>
//

namespace Cyritia.Main.Report.Parsers
{
    public abstract class LocationItem : Base
    {
        #region Fields
        protected bool _absolutePosition;
        protected bool _positionBelow;
        protected PointF _location;
        protected SizeF _size;
        /// <summary>
        /// Zero means no fill; any other character makes CreateTextItems emit a TextItemFill.
        /// </summary>
        protected char _fillChar;
        #endregion

        #region Properties
        public bool Solid
        {
            get;
            set;
        }

        public float Thickness
        {
            get;
            set;
        }

        public float Radius
        {
            get;
            set;
        }
        public DashStyle DashStyle
        {
            get;
            set;
        }
        public string FontName
        {
            get;
            set;
        }
        public float? FontSize
        {
            get;
            set;
        }
        public bool? FontBold
        {
            get;
            set;
        }
        public bool? FontItalic
        {
            get;
            set;
        }
        public bool? FontUnderline
        {
            get;
            set;
        }
        public bool? FontStrikeout
        {
            get;
            set;
        }
        public FontStyle? FontStyle
        {
            get;
            set;
        }
        public StringAlignment? TextAlignment
        {
            get;
            set;
        }
        public bool AbsolutePosition
        {
            get { return _absolutePosition; }
            set { _absolutePosition = value; }
        }
        public bool PositionBelow
        {
            get { return _positionBelow; }
            set { _positionBelow = value; }
        }
        public PointF Location
        {
            get { return _location; }
            set { _location = value; }
        }
        public SizeF Size
        {
            get { return _size; }
            set { _size = value; }
        }
        public char FillChar
        {
            get { return _fillChar; }
            set { _fillChar = value; }
        }
        #endregion

        #region Constructors
        public LocationItem(Report report)
            : base(report)
        {
        }

        public LocationItem(Report report, Base parseParent, XmlNode n)
            : this(report)
        {
            // Virtual dispatch means a derived ParseXML override runs here, before any derived
            // constructor body.
            ParseXML(parseParent, n);
        }
        #endregion

        #region Methods
        private static PointF GetLocation(XmlNode n)
        {
            PointF l = new PointF();
            // x and y are read from n itself and default to 0, so an element without a position
            // sits exactly at the offset it is given.
            l.X = GetNodeValueOrDefault(n, "x", 0.0f);
            l.Y = GetNodeValueOrDefault(n, "y", 0.0f);
            return l;
        }

        private static SizeF GetSize(XmlNode n)
        {
            SizeF s = new SizeF();
            s.Width = GetNodeValueOrDefault(n, "width", 0.0f);
            s.Height = GetNodeValueOrDefault(n, "height", 0.0f);
            return s;
        }

        public override bool ParseXML(Base parseParent, XmlNode n)
        {
            base.ParseXML(parseParent, n);

            FontName = GetNodeStringValueOrNull(n, "fontname");
            FontSize = GetNodeFloatValueOrNull(n, "fontsize");
            FontBold = GetNodeBoolValueOrNull(n, "fontbold");
            FontItalic = GetNodeBoolValueOrNull(n, "fontitalic");
            FontUnderline = GetNodeBoolValueOrNull(n, "fontunderline");
            FontStrikeout = GetNodeBoolValueOrNull(n, "fontstrikeout");
            FontStyle = GetFontStyle(GetNodeStringValueOrNull(n, "fontstyle"));
            TextAlignment = GetTextAlignment(GetNodeStringValueOrNull(n, "textalignment"));
            _absolutePosition = GetNodeValueOrDefault(n, "absoluteposition", false);
            _positionBelow = GetNodeValueOrDefault(n, "positionbelow", false);
            _location = GetLocation(n);
            _size = GetSize(n);
            // The default character 0 leaves fill switched off.
            _fillChar = GetNodeValueOrDefault(n, "fillchar", Convert.ToChar(0));

            Solid = GetNodeValueOrDefault(n, "solid", false);

            // Line and Border default to a thickness of 0.1, while other items default to 0;
            // combined with Solid defaulting to false, CreateBorder then emits nothing for those
            // other items.
            if (this is Line || this is Border)
            {
                Thickness = GetNodeValueOrDefault(n, "thickness", 0.1f);
            }
            else
            {
                Thickness = GetNodeValueOrDefault(n, "thickness", 0f);
            }

            Radius = GetNodeValueOrDefault(n, "radius", 0);
            // A missing dashstyle reads as the empty string, which ParseDashStyle maps to Solid.
            DashStyle = ParseDashStyle(GetNodeValueOrDefault(n, "dashstyle", ""));

            return true;
        }

        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList,
                                                Dictionary<string, object> blockSummaryKeyValues)
        {
            return base.CreateReportItems(offset, itemList, blockSummaryKeyValues);
        }

        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, object obj,
                                                Dictionary<string, object> blockSummaryKeyValues)
        {
            return base.CreateReportItems(offset, itemList, obj, blockSummaryKeyValues);
        }

        /// <summary>
        /// Line and Border are excluded outright. Other items get a border only when the thickness
        /// is positive or a solid, non-transparent fill is set: Thickness 0 with Solid true and a
        /// transparent BackColor emits nothing.
        /// </summary>
        public void CreateBorder(PointF offset, ReportItemList itemList, SizeF size)
        {
            if ((this is Line) || (this is Border))
                return;

            if (Thickness > 0.0f || (Solid && BackColor != Colors.Transparent))
            {
                CreateReportItemBorder(offset, itemList, size);
            }
        }

        /// <summary>
        /// Uses the size passed in when there is one, otherwise the parsed _size; colours, the
        /// print flag, radius and dash style all come from this item.
        /// </summary>
        protected SizeF CreateReportItemBorder(PointF location, ReportItemList itemList, SizeF? size = null)
        {
            ReportItemBorder ritem = new ReportItemBorder();
            ritem.Location = location;
            if (size != null)
                ritem.Size = (SizeF)size;
            else
                ritem.Size = _size;
            ritem.Solid = Solid;
            ritem.Thickness = Thickness;
            ritem.ForeColor = _foreColor;
            ritem.BackColor = _backColor;
            ritem.DontPrint = _dontPrint;
            ritem.Radius = Radius;
            ritem.DashStyle = DashStyle;

            itemList.Add(ritem);
            return _size;
        }

        public override Size CreateTextItems(Point offset, ReportItemList itemList,
                                             Dictionary<string, object> blockSummaryKeyValues)
        {
            // The fill item is added to the list before anything the base emits.
            if (FillChar != Convert.ToChar(0))
                CreateTextFillItem(offset, itemList);

            return MaximumSize(base.CreateTextItems(offset, itemList, blockSummaryKeyValues), _size);
        }

        public override Size CreateTextItems(Point offset, ReportItemList itemList, object obj,
                                             Dictionary<string, object> blockSummaryKeyValues)
        {
            if (FillChar != Convert.ToChar(0))
                CreateTextFillItem(offset, itemList);

            return MaximumSize(_size, base.CreateTextItems(offset, itemList, obj, blockSummaryKeyValues));
        }

        private void CreateTextFillItem(Point offset, ReportItemList itemList)
        {
            TextItemFill ritem = new TextItemFill();

            // A zero height is raised to 1 and written back into _size, so it stays 1 for later
            // calls and for the size CreateTextItems reports.
            if (_size.Height == 0)
                _size.Height = 1;

            // The fill is placed with the Point AdjustOffset, so it lands one unit up and left of
            // offset plus Location; the font is fixed at Courier New 8 whatever the Font
            // properties say.
            ritem.Location = (PointF)AdjustOffset(new Point(offset.X, offset.Y));
            ritem.Size = _size;
            ritem.ForeColor = Colors.Black;
            ritem.BackColor = _backColor;
            ritem.FontName = "Courier New";
            ritem.FontSize = 8;
            ritem.FillCharacter = _fillChar;

            itemList.Add(ritem);
        }

        protected PointF AdjustOffset(PointF offset)
        {
            // Example: offset (5, 10) with Location (2, 3) gives (7, 13).
            return new PointF(offset.X + _location.X, offset.Y + _location.Y);
        }

        protected Point AdjustOffset(Point offset)
        {
            // Location is truncated and one is subtracted on each axis: offset (5, 10) with
            // Location (2.7, 3) gives (6, 12).
            return new Point(offset.X + (int)_location.X - 1, offset.Y + (int)_location.Y - 1);
        }

        protected static DashStyle ParseDashStyle(String str)
        {
            // Matching ignores case, so "DashDot" and "dashdot" agree; any unrecognised value,
            // including the empty string, gives Solid.
            switch (str.ToLower())
            {
                case "dash":
                    return DashStyle.Dash;
                case "dashdot":
                    return DashStyle.DashDot;
                case "dashdotdot":
                    return DashStyle.DashDotDot;
                case "dot":
                    return DashStyle.Dot;
                default:
                    return DashStyle.Solid;
            }
        }
        #endregion Methods
    }
}
