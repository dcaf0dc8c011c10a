/*
 * Creates salary add-time entries for a personal information header, either empty or from a
 * DataRow.
 */
namespace Cyritia.Main.Order.ReportData.Salaries
{
	public interface ISalaryPersonalAddTimeFactory
	{
		SalaryPersonalAddTime Create(SalaryPersonalInformation header);
		SalaryPersonalAddTime Create(SalaryPersonalInformation header, System.Data.DataRow dr);
	}
}
