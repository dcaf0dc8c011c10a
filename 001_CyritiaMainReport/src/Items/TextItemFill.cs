/*
 * Text item that carries one FillCharacter alongside the inherited text settings.
 */
namespace Cyritia.Main.Report.Items
{
    public class TextItemFill : ReportItemText
    {
        public char FillCharacter { get; set; }
    }
}
