/*
 * Creates personal progressive tax entries for a salary personal information header, either empty
 * or from a DataRow.
 */
namespace Cyritia.Main.Order.ReportData.Salaries
{
	public interface ISalaryPersonalProgressiveTaxFactory
	{
		SalaryPersonalProgressiveTax Create(SalaryPersonalInformation header);
		SalaryPersonalProgressiveTax Create(SalaryPersonalInformation header, System.Data.DataRow dr);
	}
}
