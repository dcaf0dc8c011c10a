using Microsoft.Maui.Graphics;
using Cyritia.Drawing;
using Cyritia.Main.Utility;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;

namespace Cyritia.Main.Report.Items
{
    /// <summary>
    /// Summary description for ReportItem.
    /// </summary>
    public abstract class ReportItem
    {
        #region Fields
        /// <summary>
        /// Shared static caches, created lazily and without locking. Writing to them directly
        /// affects every ReportItem.
        /// </summary>
        public static SizeF mFixedCharacterSize = new SizeF();
        public static Font? mFixedCharacterFont;
        public enum Pages
        {
            /// <summary>
            /// Print on every page of the generated
            /// </summary>
            Every,
            /// <summary>
            /// Print when first
            /// </summary>
            First,
            /// <summary>
            /// Print on last
            /// </summary>
            Last,
            Middle
        }
        #endregion

        public ReportItem()
        {
            // Default routing dashStyle = Solid
            this.DashStyle = DashStyle.Solid;
        }


        public PointF Location { get; set; }
        public SizeF Size { get; set; }

        /// <summary>
        /// Gets the area consumed by the item.
        /// </summary>
        public Rect Bounds
        {
            get { return new Rect(this.Location, this.Size); }
            set
            {
                this.Location = value.Location;
                this.Size = value.Size;
            }
        }

        /// <summary>
        /// Sets or gets on which page this item should be printed
        /// </summary>
        public Pages Page { get; set; }

        /// <summary>
        /// Sets or gets fore (text) color
        /// </summary>
        public Color ForeColor { get; set; }

        /// <summary>
        /// Sets or gets background color
        /// </summary>
        public Color BackColor { get; set; }

        /// <summary>
        /// Gets the ReportPage in which the item was printed.
        /// </summary>
        public ReportPage? ReportPage { get; set; }


        /// <summary>
        /// ReportItem border thickness. If lenght 0 no border is used.
        /// </summary>

        public float Thickness { set; get; }
        /// <summary>
        /// Sets the type of dash line used on the reportItem border.
        /// </summary>
        public DashStyle DashStyle { set; get; }

        /// <summary>
        /// Bool to check when printing if it should be shown or not
        /// </summary>
        public bool DontPrint { get; set; } = false;


        protected static Font? FixedCharacterFont
        {
            get
            {
                if (mFixedCharacterFont == null)
                {
                    mFixedCharacterFont = new Font("Courier New", 8);
                }
                return mFixedCharacterFont;
            }
        }

        protected static SizeF FixedCharacterSize
        {
            get
            {
                // A zero size means not yet measured, so a measurement that returned zero would be
                // repeated on every call.
                if (mFixedCharacterSize.IsZero)
                {
                    mFixedCharacterSize = GetFixedWidthCharacterSize();
                }
                return mFixedCharacterSize;
            }
        }

        private static SizeF GetFixedWidthCharacterSize()
        {
            // Measuring ten characters and dividing by 10 gives the per-character width with less
            // rounding error than measuring one.
            SizeF sf = "0000000000".Measure(FixedCharacterFont!.Value, 8, GraphicsUnit.Millimeter);
            return new SizeF(sf.Width / 10, sf.Height);
        }

        public static Telerik.Windows.Documents.Fixed.Model.ColorSpaces.SimpleColor GetPDFColorTelerik(Color color)
        {
            // Colour channels run from 0 to 1 and are scaled to bytes, e.g. 0.5 becomes 127 after
            // truncation.
            return new RgbColor((byte)(color.Red * 255), (byte)(color.Green * 255), (byte)(color.Blue * 255));
        }

    }
}
