/*
 * Creates SalaryDetailHelper instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.SalaryAgreements
{
	public interface ISalaryDetailHelperFactory
	{
		SalaryDetailHelper Create();
	}
}
