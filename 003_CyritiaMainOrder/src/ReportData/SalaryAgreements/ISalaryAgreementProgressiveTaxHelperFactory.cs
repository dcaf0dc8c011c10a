/*
 * Creates SalaryAgreementProgressiveTaxHelper instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.SalaryAgreements
{
	public interface ISalaryAgreementProgressiveTaxHelperFactory
	{
		Order.ReportData.SalaryAgreements.SalaryAgreementProgressiveTaxHelper Create();
	}
}
