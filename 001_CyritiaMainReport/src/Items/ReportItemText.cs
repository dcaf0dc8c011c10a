/*
 * Holds the text and formatting of a report text item: font name, size, bold, italic, underline,
 * alignment, an optional URL, a tag name and an order link id. Name is virtual so subclasses can
 * compute it.
 */
using Cyritia.Drawing;

namespace Cyritia.Main.Report.Items
{
    public class ReportItemText : ReportItem
    {
        public virtual string Name { get; set; }
        public string FontName { get; set; }
        public float FontSize { get; set; }
        public bool FontBold { get; set; }
        public bool FontItalic { get; set; }
        public bool FontUnderline { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public string Url { get; set; }
        public string TagName { get; set; }
        public int OrderLinkId { get; set; }
        public ReportItemText()
        {
        }
    }
}
