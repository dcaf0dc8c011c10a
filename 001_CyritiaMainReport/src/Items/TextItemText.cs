/*
 * Adds nothing to ReportItemText and serves as the base type of TextItemPageNumber.
 */
namespace Cyritia.Main.Report.Items
{
    public class TextItemText : ReportItemText
    {
    }
}
