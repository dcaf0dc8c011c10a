/*
 * Creates SalaryAgreementCommissionHelper instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.SalaryAgreements
{
	public interface ISalaryAgreementCommissionHelperFactory
	{
		SalaryAgreementCommissionHelper Create();
	}
}
