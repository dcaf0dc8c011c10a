/*
 * Creates empty schedule days with the shared data access object and the given header; callers set
 * the weekday, times and flags themselves.
 */
using Cyritia.Main.Server.Interfaces.Economy.Salaries;

namespace Cyritia.Main.Order.ReportData.Salaries
{
	public class SalaryPersonalScheduleFactory : ISalaryPersonalScheduleFactory
	{
		private readonly ISalary _salaryDataAccess;
		public SalaryPersonalScheduleFactory(ISalary salaryDataAccess)
		{
			_salaryDataAccess = salaryDataAccess;
		}
		
		public SalaryPersonalSchedule Create(SalaryPersonalInformation header)
		{
			return new SalaryPersonalSchedule(_salaryDataAccess, header);
		}
	}
}
