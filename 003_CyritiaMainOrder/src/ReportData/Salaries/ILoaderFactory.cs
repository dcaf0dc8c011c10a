/*
 * Creates salary Loader instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.Salaries
{
	public interface ILoaderFactory
	{
		Loader Create();
	}
}
