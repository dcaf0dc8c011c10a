/*
 * Creates SalaryAgreement instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.SalaryAgreements
{
	public interface ISalaryAgreementFactory
	{
		Order.ReportData.SalaryAgreements.SalaryAgreement Create();
	}
}
