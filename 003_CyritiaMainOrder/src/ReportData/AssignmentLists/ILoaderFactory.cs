/*
 * Creates assignment list Loader instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.AssignmentLists
{
	public interface ILoaderFactory
	{
		Loader Create();
	}
}
