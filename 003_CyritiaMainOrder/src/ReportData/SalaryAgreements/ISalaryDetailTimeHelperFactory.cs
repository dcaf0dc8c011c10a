/*
 * Creates SalaryDetailTimeHelper instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.SalaryAgreements
{
	public interface ISalaryDetailTimeHelperFactory
	{
		SalaryDetailTimeHelper Create();
	}
}
