/*
 * Creates driver summary Loader instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.DriverSummaries
{
	public interface ILoaderFactory
	{
		Loader Create();
	}
}
