/*
 * Declares a parameterless factory that yields TextReport instances.
 */
namespace Cyritia.Main.Report;

public interface ITextReportFactory
{
    TextReport Create();
}
