/*
 * Report line item whose only own behaviour is a default thickness of 0.1.
 */
namespace Cyritia.Main.Report.Items
{
    public class ReportItemLine : ReportItem
    {
        public ReportItemLine()
        {
            Thickness = 0.1f;
        }
    }
}
