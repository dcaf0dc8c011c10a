/*
 * Declares a parameterless factory that yields Report instances.
 */
namespace Cyritia.Main.Report;

public interface IReportFactory
{
    Report Create();
}
