/*
 * Creates Salary report objects through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData
{
	public interface ISalaryFactory
	{
		Salary Create();
	}
}
