/*
 * Creates invoice summary Loader instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.InvoiceSummaries
{
	public interface ILoaderFactory
	{
		Loader Create();
	}
}
