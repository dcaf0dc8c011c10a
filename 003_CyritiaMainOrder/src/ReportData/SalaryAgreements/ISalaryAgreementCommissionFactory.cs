/*
 * Creates SalaryAgreementCommission instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.SalaryAgreements
{
	public interface ISalaryAgreementCommissionFactory
	{
		Order.ReportData.SalaryAgreements.SalaryAgreementCommission Create();
	}
}
