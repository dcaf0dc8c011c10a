/*
 * Creates salary rows for a header, optionally from a DataRow.
 */
namespace Cyritia.Main.Order.ReportData.Salaries
{
	public interface ISalaryRowFactory
	{
		SalaryRow Create(SalaryPersonalInformation header);
		SalaryRow Create(SalaryPersonalInformation header, System.Data.DataRow dr);
	}
}
