/*
 * Holds the text settings read from an XML report element and turns a text value into printable
 * items in two ways. ParseXML reads the element's local font and alignment attributes, resolves
 * the effective font by walking up the parse parents, and then reads the formatting options. Both
 * output paths use the font, size and alignment it caches. CreateReportItemText measures text in
 * millimetres, shortens lines with "..." to fit the width, and in multi-line mode stacks one
 * ReportItemText per line. CreateTextItemText instead counts width in characters and pads each
 * TextItemText with a fill character.
 */
using Microsoft.Maui.Graphics;
using Cyritia.Drawing;
using Cyritia.Main.Report.Items;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

namespace Cyritia.Main.Report.Parsers
{
    /// <summary>
    /// Summary description for TextItem.
    /// </summary>
    public abstract class TextItem : LocationItem
    {
        /// <summary>
        /// Shared by all instances. GetTextSize measures only inside this lock, so text measurement
        /// from different threads runs one call at a time.
        /// </summary>
        private static readonly Lock gLockObject = new Lock();
        /// <summary>
        /// This field and the other _calculated fields hold the result of
        /// CreateCalculatedFontAndTextAligment. They stay unset until ParseXML has run.
        /// </summary>
        protected Font _calculatedFont;
        protected StringAlignment _calculatedTextAlignment;


        protected float _calculatedFontSize;
        protected FontStyle? _calculatedFontStyle;
        protected string _format = "";
        protected string _culture = "";
        protected string _quot = "";
        protected bool _multiLine;
        protected bool _noDecimal;
        protected bool _noNegative;
        protected string _office = "";
        protected string _currency = "";
        protected int _startIndex = 0;
        protected int _endIndex = 0;
        protected string _trimChars = "";
        protected string _orderLink = "";
        protected string _url = "";
        public enum TextAlignments
        {
            Left,
            Center,
            Right
        }
        /// <summary>
        /// The Local properties hold only what this element's own attributes say; null means the
        /// value is inherited from a parse parent.
        /// </summary>
        public string LocalFont { get; set; }
        public float? LocalSize { get; set; }
        public bool? LocalBold { get; set; }
        public FontStyle? LocalStyle { get; set; }
        public StringAlignment? LocalTextAlignment { get; set; }

        public string Format
        {
            get { return _format; }
            set { _format = value; }
        }

        public string Culture
        {
            get { return _culture; }
            set { _culture = value; }
        }

        public string Quot
        {
            get { return _quot; }
            set { _quot = value; }
        }

        public bool MultiLine
        {
            get { return _multiLine; }
            set { _multiLine = value; }
        }

        public bool NoDecimal
        {
            get { return _noDecimal; }
            set { _noDecimal = value; }
        }

        public bool NoNegative
        {
            get { return _noNegative; }
            set { _noNegative = value; }
        }

        public string Office
        {
            get { return _office; }
            set { _office = value; }
        }

        public string Currency
        {
            get { return _currency; }
            set { _currency = value; }
        }

        public int StartIndex
        {
            get { return _startIndex; }
            set { _startIndex = value; }
        }

        public int EndIndex
        {
            get { return _endIndex; }
            set { _endIndex = value; }
        }

        /// <summary>
        /// Every character in this string is trimmed from both ends of the value in
        /// CreateReportItemText; an empty string means no trimming.
        /// </summary>
        public string TrimChars
        {
            get { return _trimChars; }
            set { _trimChars = value; }
        }

        /// <summary>
        /// A path passed to ReflectionUtil.GetObjectData to read an id from the data object.
        /// AddReportItemText fills it in when it is empty and the tag ends in DEL_Id.
        /// </summary>
        public string OrderLink
        {
            get { return _orderLink; }
            set { _orderLink = value; }
        }

        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        public TextItem(Report report) : base(report)
        {
        }
        /// <summary>
        /// Parses at once, so an item built this way already has its font resolved.
        /// </summary>
        public TextItem(Report report, Base parseParent, XmlNode n) : this(report)
        {
            this.ParseXML(parseParent, n);
        }
        private void CreateCalculatedFontAndTextAligment()
        {
            string? fontname = null;
            float? fontsize = null;
            bool? fontbold = null;
            bool? fontitalic = null;
            bool? fontunderline = null;
            bool? fontstrike = null;
            FontStyle? fontstyle = null;
            StringAlignment? textalignment = null;

            // Walks from this item up through ParseParent, and for each setting the first non-null
            // value found wins, so the nearest element overrides its ancestors. Example: a
            // TextItem with size 12 inside a block with size 9 and font Verdana resolves to
            // Verdana 12.
            Base p;
            for (p = this; p != null; p = p.ParseParent)
            {
                LocationItem? locationItem = p as LocationItem;
                TextItem? textItem = p as TextItem;

                // Specific for TextItem
                if (textItem != null)
                {
                    // Local values are checked before the same element's LocationItem values,
                    // because a TextItem is also a LocationItem. On one element, an attribute read
                    // by TextItem.ParseXML therefore outranks the LocationItem setting.
                    if (fontname is null && textItem.LocalFont != null) fontname = textItem.LocalFont;
                    if (!fontsize.HasValue && textItem.LocalSize.HasValue) fontsize = textItem.LocalSize;
                    if (!fontbold.HasValue && textItem.LocalBold.HasValue) fontbold = textItem.LocalBold;
                    if (!fontstyle.HasValue && textItem.LocalStyle.HasValue) fontstyle = textItem.LocalStyle;
                    if (!textalignment.HasValue && textItem.LocalTextAlignment.HasValue) textalignment = textItem.LocalTextAlignment;
                }

                // For ALL LocationItems (LocationItem, TextItem, ReportBlock)
                if (locationItem != null)
                {
                    if (fontname is null && locationItem.FontName != null)
                        fontname = locationItem.FontName;
                    if (!fontsize.HasValue && locationItem.FontSize.HasValue)
                        fontsize = locationItem.FontSize;
                    if (!fontbold.HasValue && locationItem.FontBold.HasValue)
                        fontbold = locationItem.FontBold;
                    if (!fontitalic.HasValue && locationItem.FontItalic.HasValue)
                        fontitalic = locationItem.FontItalic;
                    if (!fontunderline.HasValue && locationItem.FontUnderline.HasValue)
                        fontunderline = locationItem.FontUnderline;
                    if (!fontstrike.HasValue && locationItem.FontStrikeout.HasValue)
                        fontstrike = locationItem.FontStrikeout;

                    if (!fontstyle.HasValue && locationItem.FontStyle.HasValue)
                        fontstyle = locationItem.FontStyle;
                    if (!textalignment.HasValue && locationItem.TextAlignment.HasValue)
                        textalignment = locationItem.TextAlignment;
                }
            }

            // Use the defaults if we find none
            if (fontname == null) fontname = "Arial";
            // Defaults apply only when no element in the chain gave a value: Arial at size 10.
            if (!fontsize.HasValue) fontsize = 10;

            // A single flag found anywhere in the chain discards a style value, even one found
            // nearer. For example, a style on this item plus italic=true on a parent yields Italic
            // alone, since only the flags are combined below.
            if (fontbold.HasValue || fontitalic.HasValue || fontunderline.HasValue || fontstrike.HasValue)
                fontstyle = null;

            if (!fontbold.HasValue) fontbold = false;
            if (!fontitalic.HasValue) fontitalic = false;
            if (!fontunderline.HasValue) fontunderline = false;
            if (!fontstrike.HasValue) fontstrike = false;

            // Builds the style by OR-ing the flags onto Regular; bold and underline set to true
            // give Regular, Bold and Underline together.
            if (!fontstyle.HasValue)
            {
                fontstyle = Cyritia.Drawing.FontStyle.Regular;
                if ((bool)fontbold) fontstyle = fontstyle | Cyritia.Drawing.FontStyle.Bold;
                if ((bool)fontitalic) fontstyle = fontstyle | Cyritia.Drawing.FontStyle.Italic;
                if ((bool)fontunderline) fontstyle = fontstyle | Cyritia.Drawing.FontStyle.Underline;
                if ((bool)fontstrike) fontstyle = fontstyle | Cyritia.Drawing.FontStyle.Strikeout;
            }

            if (!textalignment.HasValue) textalignment = StringAlignment.Near;

            // The style holds the bold and italic parts, whether set by flags or by a style name.
            // Weight carries the bold part separately.
            int weight = ((FontStyle)fontstyle).HasFlag(Cyritia.Drawing.FontStyle.Bold) ? FontWeights.Bold : FontWeights.Regular;
            // The Font object keeps only weight and italic. Underline and strikeout survive only
            // in _calculatedFontStyle, and the size is stored separately in _calculatedFontSize.
            _calculatedFont = new Font(fontname!, weight, ((FontStyle)fontstyle).HasFlag(Cyritia.Drawing.FontStyle.Italic) ? FontStyleType.Italic : FontStyleType.Normal);
            _calculatedTextAlignment = (StringAlignment)textalignment;
            _calculatedFontSize = (float)fontsize;
            _calculatedFontStyle = fontstyle;
        }


        public override bool ParseXML(Base parseParent, XmlNode n)
        {
            base.ParseXML(parseParent, n);

            // Each setting reads its short attribute name first and falls back to the longer name
            // only when the short one is absent, so the short one wins when both are present.
            LocalFont = GetNodeStringValueOrNull(n, "font");
            if (LocalFont == null)
                LocalFont = GetNodeStringValueOrNull(n, "fontname");

            LocalSize = GetNodeFloatValueOrNull(n, "size");
            if (!LocalSize.HasValue)
                LocalSize = GetNodeFloatValueOrNull(n, "fontsize");

            LocalBold = GetNodeBoolValueOrNull(n, "bold");
            if (!LocalBold.HasValue)
                LocalBold = GetNodeBoolValueOrNull(n, "fontbold");

            LocalStyle = GetFontStyle(GetNodeStringValueOrNull(n, "style"));
            if (!LocalStyle.HasValue)
                LocalStyle = GetFontStyle(GetNodeStringValueOrNull(n, "fontstyle"));

            // An element with neither attribute has no local alignment, so it takes the nearest
            // ancestor's alignment, or left.
            LocalTextAlignment = GetTextAlignment(GetNodeValueOrDefault(n, "align", (string?)null));
            if (!LocalTextAlignment.HasValue)
                LocalTextAlignment = GetTextAlignment(GetNodeValueOrDefault(n, "textalignment", (string?)null));

            // Resolved once at parse time; later changes to the Local properties or to a parent do
            // not update the cached font.
            this.CreateCalculatedFontAndTextAligment();

            // The remaining options default to false, an empty string or 0 when their attribute is
            // missing.
            _multiLine = GetNodeValueOrDefault(n, "multiline", false);
            _format = GetNodeValueOrDefault(n, "format", "");
            _culture = GetNodeValueOrDefault(n, "culture", "");
            _quot = GetNodeValueOrDefault(n, "quot", "");
            _office = GetNodeValueOrDefault(n, "office", "");
            _currency = GetNodeValueOrDefault(n, "currency", "");
            _noDecimal = GetNodeValueOrDefault(n, "nodecimal", false);
            _noNegative = GetNodeValueOrDefault(n, "nonegative", false);
            _startIndex = GetNodeValueOrDefault(n, "startindex", 0);
            _endIndex = GetNodeValueOrDefault(n, "endindex", 0);
            _trimChars = GetNodeValueOrDefault(n, "trimchars", "");
            _orderLink = GetNodeValueOrDefault(n, "orderlink", "");
            _url = GetNodeValueOrDefault(n, "url", "");
            return true;
        }

        #region ReportItem

        /// <summary>
        /// Both overloads pass straight to the base implementation; the protected helpers below do
        /// the text work for derived items.
        /// </summary>
        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, Dictionary<string, object> blockSummaryKeyValues)
        {
            return base.CreateReportItems(offset, itemList, blockSummaryKeyValues);
        }

        public override SizeF CreateReportItems(PointF offset, ReportItemList itemList, object obj, Dictionary<string, object> blockSummaryKeyValues)
        {
            return base.CreateReportItems(offset, itemList, obj, blockSummaryKeyValues);
        }
        /// <summary>
        /// Returns the extent of the added items measured from location: the widest item width, and
        /// the bottom edge of the last line relative to location.Y.
        /// </summary>
        protected SizeF CreateReportItemText(string strvalue, PointF location, object obj, ReportItemList itemList)
        {
            string[]? split = null;
            string? remains = null;
            PointF newLocation = new PointF();

            SizeF ret = new SizeF();
            SizeF a = new SizeF();
            float totalHeight = 0f;

            // The line pitch is the measured height of a single "I" in the resolved font and size,
            // and every line moves down by this amount.
            float textheight = GetTextSize("I", _calculatedFont).Height;

            newLocation = location;
            if (strvalue.IndexOf("\\n") > 0)
            {
                if (strvalue.IndexOf("\\\\n") > 0)
                {
                    strvalue = strvalue.Replace("\\\\n", "\\n");
                }
                else
                {
                    strvalue = strvalue.Replace("\\n", Environment.NewLine);
                }
            }
            if(!string.IsNullOrEmpty(_trimChars)) strvalue = strvalue.Trim(_trimChars.ToCharArray());

            string s;
            if (_multiLine)
            {
                ret = new SizeF(0, 0);

                if (strvalue != "")
                {
                    // Splits on CRLF or LF. An empty line becomes a single space so that it still
                    // takes up one line height.
                    split = strvalue.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                    totalHeight = 0;
                    foreach (var str in split)
                    {
                        s = str;
                        if (s == "")
                            s = " ";
                        do
                        {
                            // Each pass cuts the line to the width, adds that part, and carries
                            // the cut-off rest into the next pass, so a long line wraps across
                            // several items.
                            s = this.CutLength(s, _size.Width, out remains, _calculatedFont);
                            a = AddReportItemText(newLocation, s, itemList, obj);
                            // ret keeps the widest item and the lowest bottom edge, computed as
                            // item height plus the item's offset below location.
                            ret = MaximumSize(ret, new SizeF(a.Width, a.Height + newLocation.Y - location.Y));
                            newLocation.Y += textheight;
                            // totalHeight runs across all lines of all paragraphs. With a fixed
                            // height, wrapping stops once another line would pass _size.Height:
                            // height 12 with pitch 4 allows 3 lines. The check comes after each
                            // pass, so every paragraph still emits its first line.
                            totalHeight += textheight;
                            // A width narrower than one character and "..." keeps nothing of
                            // the line, so the rest is dropped as in single-line mode.
                            s = s == "..." ? "" : remains!;
                        } while (!String.IsNullOrEmpty(s) & (_size.Height == 0 | totalHeight + textheight <= _size.Height));
                    }
                }
            }
            else
            {
                // Single-line mode keeps only the first cut, and the remainder is dropped.
                strvalue = this.CutLength(strvalue, _size.Width, out remains, _calculatedFont);
                ret = AddReportItemText(newLocation, strvalue, itemList, obj);
            }
            return ret;
        }

        /// <summary>
        /// Builds one ReportItemText at location with the resolved font and this item's colours,
        /// adds it to itemList and returns its size.
        /// </summary>
        private SizeF AddReportItemText(PointF location, string name, ReportItemList itemList, object obj)
        {
            Items.ReportItemText reportItemText = new ReportItemText
            {
                TagName = _name
            };
            float addheight=0;

            SizeF s;
            // With no fixed height each item is one text line tall; otherwise every item gets the
            // full configured height, including each wrapped line.
            if (_size.Height == 0)
            { 
                s = GetTextSize("I", _calculatedFont);
                addheight = s.Height;
            }
            else
            {
                addheight = _size.Height;
            }

            // Location
            reportItemText.Location = location;
            reportItemText.Size = new SizeF(_size.Width, addheight);

            // Color
            reportItemText.ForeColor = _foreColor;
            reportItemText.BackColor = _backColor;

            // Font
            reportItemText.FontName = _calculatedFont.Name;
            reportItemText.FontSize = _calculatedFontSize;
            // Bold is read back from the weight, counting anything above SemiBold.
            reportItemText.FontBold = _calculatedFont.Weight > FontWeights.SemiBold;
            reportItemText.FontItalic = _calculatedFont.StyleType == FontStyleType.Italic;
            reportItemText.FontUnderline = _calculatedFontStyle != null && ((FontStyle)_calculatedFontStyle).HasFlag(Cyritia.Drawing.FontStyle.Underline);

            // Text
            reportItemText.Name = name;
            reportItemText.Url = _url;
            // When no orderlink was given and the last dotted segment of the tag starts with
            // DEL_Id, OrderLink becomes the same prefix plus DEL_Id. For example, tag
            // Order.DEL_IdText gives Order.DEL_Id. The property itself is set, so the value stays
            // for later items from this element.
            if (OrderLink == "" && reportItemText.TagName.Substring(reportItemText.TagName.LastIndexOf('.') + 1).StartsWith("DEL_Id"))
            {
                OrderLink = reportItemText.TagName[..(reportItemText.TagName.LastIndexOf('.') + 1)] + "DEL_Id";
            }
            if (OrderLink != "")
            {
                // A value that is found but is not an integer leaves OrderLinkId unchanged; only
                // an exception from the lookup sets it to -1.
                try
                {
                    object? val1 = ReflectionUtil.GetObjectData(obj, OrderLink, true);
                    if (val1 != null && int.TryParse(val1.ToString(), out int _orderLinkId))
                    {
                        reportItemText.OrderLinkId = _orderLinkId;
                    }
                }
                catch (Exception)
                {
                    reportItemText.OrderLinkId = -1;
                }
            }
            else
            {
                reportItemText.OrderLinkId = -1;
            }
            reportItemText.TextAlignment = _calculatedTextAlignment;
            reportItemText.DontPrint = _dontPrint;

            itemList.Add(reportItemText);
            return reportItemText.Size;
        }

        /// <summary>
        /// Measures in millimetres using the resolved font size, not a size taken from f.
        /// </summary>
        protected SizeF GetTextSize(string str, Font f)
        {
            lock(gLockObject)
            {
                return str.Measure(f, _calculatedFontSize, GraphicsUnit.Millimeter);
            }
        }


        /// <summary>
        /// Cuts a string to fit within width, adds "..." to cut off strings
        /// </summary>
        /// <param name="str"></param>
        /// <param name="width"></param>
        /// <param name="remains"></param>
        /// <param name="fFont"></param>
        /// <returns></returns>
        private string CutLength(string str, float width, out string remains, Font fFont)
        {
            // A width of 0 means no limit: the string is returned whole with an empty remainder.
            if (width == 0)
            {
                remains = "";
                return str;
            }

            float dotWidth = 0;
            bool first = false;

            string orig = str;
            // Drops one character at a time until the text plus the width of "..." fits. The dot
            // width is measured only after the first cut, so text that already fits gets no dots.
            // Example: if "Hello world" is too wide and "Hello w" plus "..." fits, the result is
            // "Hello w..." and remains is "orld".
            while (GetTextSize(str, fFont).Width + dotWidth > width & str.Length > 0)
            {
                str = str.Substring(0, str.Length - 1);
                if (!first) dotWidth = GetTextSize("...", fFont).Width;
                first = true;
            }
           
            // The remainder is taken from the original string, so the next line resumes exactly
            // where this one was cut.
            remains = orig.Substring(str.Length);

            if (first) str += "...";

            return str;
        }
        #endregion

        #region TextItem
        public override Microsoft.Maui.Graphics.Size CreateTextItems(Microsoft.Maui.Graphics.Point offset, ReportItemList itemList, Dictionary<string, object> blockSummaryKeyValues)
        {
            return base.CreateTextItems(offset, itemList, blockSummaryKeyValues);
        }

       public override Microsoft.Maui.Graphics.Size CreateTextItems(Microsoft.Maui.Graphics.Point offset, ReportItemList itemList, object obj, Dictionary<string, object> blockSummaryKeyValues)
        {
            return base.CreateTextItems(offset, itemList, obj, blockSummaryKeyValues);
        }
        /// <summary>
        /// Character-based layout: _size.Width counts characters and each line sits one unit below
        /// the previous one, so j is a line index rather than a measured height.
        /// </summary>
        protected Microsoft.Maui.Graphics.Size CreateTextItemText(string str, Microsoft.Maui.Graphics.Point location, ReportItemList itemList)
        {
            Microsoft.Maui.Graphics.Size ret = new Microsoft.Maui.Graphics.Size();

            if (MultiLine)
            {
                // Splits on the platform line break only, so a break in another form stays inside
                // the line.
                var strStrip = Regex.Split(str, Environment.NewLine);
                int j = 0;
                for (int i = 0; i < strStrip.Length; i++)
                {
                    str = strStrip[i].Replace(Environment.NewLine, " ");

                    while (str != "")
                    {
                        string sRest;
                        // With width 10, a 25-character line gives pieces of 10, 10 and 5, each on
                        // its own line. An empty line adds no item and does not advance j.
                        if (_size.Width > 0 && str.Length > _size.Width)
                            sRest = str[(int)_size.Width..];
                        else
                            sRest = "";

                        str = str[..Math.Min(str.Length, (int)_size.Width)];
                        // ret is overwritten on each pass, so the method returns only the size of
                        // the last piece.
                        ret = AddTextItemText(new Microsoft.Maui.Graphics.Point(location.X, location.Y + j), str, itemList);

                        j += 1;
                        str = sRest;
                    }
                }
            }
            else
            {
                // Single-line mode turns line breaks into spaces and keeps only the first Width
                // characters.
                str = str.Replace(Environment.NewLine, " ");
                ret = AddTextItemText(location, str[..Math.Min(str.Length, (int)_size.Width)], itemList);
            }
            return ret;
        }

        /// <summary>
        /// Builds one fixed-width TextItemText in black Courier New 8, pads its text to the full
        /// width according to the alignment, and adds it to itemList.
        /// </summary>
        private Microsoft.Maui.Graphics.Size AddTextItemText(Microsoft.Maui.Graphics.Point location, string name, ReportItemList itemList)
        {
            TextItemText reportItemText = new TextItemText();
            float addheight = 0;
            // With no fixed height each item is one unit tall.
            if (_size.Height == 0)
                addheight = 1;
            else
                addheight = _size.Height;

            // Location
            reportItemText.Location = location;
            reportItemText.Size = new SizeF(_size.Width, addheight);

            // Color
            reportItemText.ForeColor = Microsoft.Maui.Graphics.Colors.Black;
            reportItemText.BackColor = _backColor;

            // Font
            reportItemText.FontName = "Courier New";
            reportItemText.FontSize = 8;

            char FillValue = new char();
            // Right and centre alignment always pad, using a space when FillChar is the zero char;
            // left alignment pads only when FillChar is set.
            if (_calculatedTextAlignment == StringAlignment.Far || _calculatedTextAlignment == StringAlignment.Center)
            {
                if (FillChar == Convert.ToChar(0))
                    FillValue = Convert.ToChar(" ");
                else
                    FillValue = FillChar;
            }
            else
            {
                FillValue = FillChar;
            }

            if (FillValue != Convert.ToChar(0))
            {

                if (_calculatedTextAlignment == StringAlignment.Near)
                {
                    // With width 10, text "abc" and fill '.', left alignment gives "abc......."
                    // and right alignment gives ".......abc".
                    reportItemText.Name = name.PadRight((int)_size.Width, FillValue);
                }
                else if (_calculatedTextAlignment == StringAlignment.Far)
                {
                    reportItemText.Name = name.PadLeft((int)_size.Width, FillValue);
                }
                else if (_calculatedTextAlignment == StringAlignment.Center)
                {
                    // Left padding takes half the free space, rounded down, and the rest goes on
                    // the right: "abc" in width 10 becomes "...abc" and then "...abc....".
                    name = name.PadLeft(((int)(_size.Width) - name.Length) / 2 + name.Length, FillValue);
                    reportItemText.Name = name.PadRight((int)_size.Width, FillValue);
                }
            }
            else
            {
                reportItemText.Name = name;
            }

            reportItemText.TextAlignment = _calculatedTextAlignment;

            itemList.Add(reportItemText);
            return reportItemText.Size.ToSize();
        }
        #endregion
    }
}
