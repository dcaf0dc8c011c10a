/*
 * Creates SalaryWorktypeSalary instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.SalaryAgreements
{
	public interface ISalaryWorktypeSalaryFactory
	{
		Order.ReportData.SalaryAgreements.SalaryWorktypeSalary Create();
	}
}
