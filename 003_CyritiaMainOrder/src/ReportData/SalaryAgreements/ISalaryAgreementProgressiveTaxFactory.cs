/*
 * Creates SalaryAgreementProgressiveTax instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.SalaryAgreements
{
	public interface ISalaryAgreementProgressiveTaxFactory
	{
		Order.ReportData.SalaryAgreements.SalaryAgreementProgressiveTax Create();
	}
}
