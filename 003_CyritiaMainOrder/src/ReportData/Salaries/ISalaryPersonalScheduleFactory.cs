/*
 * Creates a SalaryPersonalSchedule for a given personal information header.
 */
namespace Cyritia.Main.Order.ReportData.Salaries
{
	public interface ISalaryPersonalScheduleFactory
	{
		SalaryPersonalSchedule Create(SalaryPersonalInformation header);
	}
}
