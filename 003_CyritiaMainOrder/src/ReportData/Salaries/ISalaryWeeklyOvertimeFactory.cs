/*
 * Creates weekly overtime entries for a personal information header, either empty or from a
 * DataRow.
 */
namespace Cyritia.Main.Order.ReportData.Salaries
{
	public interface ISalaryWeeklyOvertimeFactory
	{
		SalaryWeeklyOvertime Create(SalaryPersonalInformation header);
		SalaryWeeklyOvertime Create(SalaryPersonalInformation header, System.Data.DataRow dr);
	}
}
