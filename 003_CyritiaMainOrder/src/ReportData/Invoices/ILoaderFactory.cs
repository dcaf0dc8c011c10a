/*
 * Creates invoice ILoader instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface ILoaderFactory
	{
		ILoader Create();
	}
}
