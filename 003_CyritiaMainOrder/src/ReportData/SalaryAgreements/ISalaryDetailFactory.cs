/*
 * Creates SalaryDetail instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.SalaryAgreements
{
	public interface ISalaryDetailFactory
	{
		SalaryDetail Create();
	}
}
