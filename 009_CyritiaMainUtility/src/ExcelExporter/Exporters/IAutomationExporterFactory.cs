/*
 * Contract for making an AutomationExporter, with no arguments.
 */
namespace Cyritia.Main.Utility.ExcelExporter.Exporters
{
    public interface IAutomationExporterFactory
    {
        AutomationExporter Create();
    }
}
