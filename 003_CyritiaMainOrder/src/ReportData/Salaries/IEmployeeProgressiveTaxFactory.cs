/*
 * Creates EmployeeProgressiveTax instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.Salaries
{
	public interface IEmployeeProgressiveTaxFactory
	{
		Order.ReportData.Salaries.EmployeeProgressiveTax Create();
	}
}
