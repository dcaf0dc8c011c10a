/*
 * Creates salary commission entries for a personal information header, either empty or from a
 * DataRow.
 */
namespace Cyritia.Main.Order.ReportData.Salaries
{
	public interface ISalaryPersonalCommissionFactory
	{
		SalaryPersonalCommission Create(SalaryPersonalInformation header);
		SalaryPersonalCommission Create(SalaryPersonalInformation header, System.Data.DataRow dr);
	}
}
