/*
 * Reads a container element's vertical alignment and new-page flag from XML, on top of what
 * ContainerItem parses. The parsing constructor passes the factories and report to the plain
 * constructor and then calls ParseXML. ParseXML lets the inherited parsing run first and then sets
 * the two fields of its own.
 */
using System.Xml;

namespace Cyritia.Main.Report.Parsers
{
    public class AlignedContainerItem : ContainerItem
    {
        public enum Alignments { Top, Middle, Bottom };
        protected Alignments _align;
        protected bool _newPage;

        public Alignments Align { get { return _align; } set { _align = value; } }
        public bool NewPage { get { return _newPage; } set { _newPage = value; } }

        /// <summary>
        /// Only forwards the factories and report to ContainerItem and reads no XML, so Align stays
        /// Top (the enum's default) and NewPage stays false until ParseXML runs.
        /// </summary>
        public AlignedContainerItem(IHeaderFactory parsersHeaderFactory, IDataSetFactory dataSetFactory, IBlockFactory blockFactory, IBarCodeFactory barCodeFactory,
            IDataItemFactory dataItemFactory, IPageBreakFactory pageBreakFactory, IQueryFactory parsersQueryFactory,
            IDataItemHeaderFactory dataItemHeaderFactory, IDataItemSummaryFactory dataItemSummaryFactory,
            IDataItemBlockSummaryFactory dataItemBlockSummaryFactory, IImageFactory imageFactory, IDataFactory dataFactory, Report report)
            : base(dataItemBlockSummaryFactory, dataItemSummaryFactory, dataItemHeaderFactory, parsersQueryFactory, pageBreakFactory, dataItemFactory, barCodeFactory, blockFactory, dataSetFactory, parsersHeaderFactory, dataFactory, imageFactory, report) { }

        public AlignedContainerItem(IHeaderFactory parsersHeaderFactory, IDataSetFactory dataSetFactory, IBlockFactory blockFactory, IBarCodeFactory barCodeFactory,
            IDataItemFactory dataItemFactory, IPageBreakFactory pageBreakFactory, IQueryFactory parsersQueryFactory,
            IDataItemHeaderFactory dataItemHeaderFactory, IDataItemSummaryFactory dataItemSummaryFactory,
            IDataItemBlockSummaryFactory dataItemBlockSummaryFactory, IImageFactory imageFactory, IDataFactory dataFactory, Report report,
            Base parseParent, XmlNode n) : this(parsersHeaderFactory, dataSetFactory, blockFactory, barCodeFactory, dataItemFactory, pageBreakFactory, parsersQueryFactory, dataItemHeaderFactory, dataItemSummaryFactory, dataItemBlockSummaryFactory, imageFactory, dataFactory, report)
        {
            ParseXML(parseParent, n);
        }

        /// <summary>
        /// Maps the align attribute by exact, case-sensitive match. A missing attribute defaults to
        /// "top", and any other text, such as "Middle", also yields Top.
        /// </summary>
        private static Alignments GetAlignment(XmlNode n)
        {
            string align = Base.GetNodeValueOrDefault(n, "align", "top");
            switch (align)
            {
                case "top":
                    return Alignments.Top;
                case "middle":
                    return Alignments.Middle;
                case "bottom":
                    return Alignments.Bottom;
                default:
                    return Alignments.Top;
            }
        }

        public override bool ParseXML(Base parseParent, XmlNode n)
        {
            // The inherited parsing runs first; the two fields read below do not depend on its
            // result.
            base.ParseXML(parseParent, n);
            _align = GetAlignment(n);

            // A missing newpage gives false. A present value goes through Convert.ToBoolean, so
            // only true or false text in any case is accepted and anything else throws.
            _newPage = Base.GetNodeValueOrDefault(n, "newpage", false);

            return true;
        }
    }
}
