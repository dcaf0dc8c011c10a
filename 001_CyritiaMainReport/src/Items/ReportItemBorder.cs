/*
 * Report border item with a solid flag and corner radius; its thickness starts at 0.1.
 */
namespace Cyritia.Main.Report.Items
{
    public class ReportItemBorder : ReportItem
    {
        public ReportItemBorder()
        {
            Thickness = 0.1f;
        }
        public bool Solid { get; set; }
        public float Radius { get; set; }
    }
}
