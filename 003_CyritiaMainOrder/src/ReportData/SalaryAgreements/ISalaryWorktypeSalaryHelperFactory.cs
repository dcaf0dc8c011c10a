/*
 * Creates SalaryWorktypeSalaryHelper instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.SalaryAgreements
{
	public interface ISalaryWorktypeSalaryHelperFactory
	{
		Order.ReportData.SalaryAgreements.SalaryWorktypeSalaryHelper Create();
	}
}
