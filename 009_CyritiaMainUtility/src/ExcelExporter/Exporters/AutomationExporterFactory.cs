/*
 * Holds the logger passed to the constructor and hands that same logger to every
 * AutomationExporter it creates.
 */
namespace Cyritia.Main.Utility.ExcelExporter.Exporters;

public class AutomationExporterFactory : IAutomationExporterFactory{
    private readonly ICyritiaLogger _cyritiaLogger;
    public AutomationExporterFactory(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }
    public AutomationExporter Create()
    {
        return new AutomationExporter(_cyritiaLogger);
    }
}
