/*
 * Creates SalaryPersonalInformation instances, handing each one the child-row factories, the data
 * access object and the logger it needs. The child factories are held as Lazy wrappers and read
 * through Value inside each Create. A Lazy builds its object on the first Value access and returns
 * that same object afterwards, so every header made by this factory shares one instance of each
 * child factory. The data access object and the logger are passed on directly.
 */
using System;
using System.Data;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.Salaries
{
	public class SalaryPersonalInformationFactory : ISalaryPersonalInformationFactory
	{
		/// <summary>
		/// The wrapped factories are not constructed until the first Create call reads Value.
		/// </summary>
		private readonly Lazy<ISalaryPersonalProgressiveTaxFactory> _salaryPersonalProgressiveTaxFactory;
		private readonly Lazy<ISalaryPersonalCommissionFactory> _salaryPersonalCommissionFactory;
		private readonly Lazy<ISalaryPersonalAddTimeFactory> _salaryPersonalAddTimeFactory;
		private readonly Lazy<ISalaryWeeklyOvertimeFactory> _salaryWeeklyOvertimeFactory;
		private readonly Lazy<ISalaryPersonalWorktypeFactory> _salaryPersonalWorktypeFactory;
		private readonly Lazy<ISalaryRowFactory> _salaryRowFactory;
		private readonly Lazy<ISalaryPersonalScheduleFactory> _salaryPersonalScheduleFactory;
		private readonly ISalary _salaryDataAccess;
		private readonly Lazy<IEmployeeProgressiveTaxFactory> _employeeProgressiveTaxFactory;
		private readonly Lazy<IWorkingSessionFactory> _salariesWorkingSessionFactory;
		private readonly ICyritiaLogger _cyritiaLogger;
		public SalaryPersonalInformationFactory(Lazy<ISalaryPersonalProgressiveTaxFactory> salaryPersonalProgressiveTaxFactory, Lazy<ISalaryPersonalCommissionFactory> salaryPersonalCommissionFactory, Lazy<ISalaryPersonalAddTimeFactory> salaryPersonalAddTimeFactory, Lazy<ISalaryWeeklyOvertimeFactory> salaryWeeklyOvertimeFactory, Lazy<ISalaryPersonalWorktypeFactory> salaryPersonalWorktypeFactory, Lazy<ISalaryRowFactory> salaryRowFactory, Lazy<ISalaryPersonalScheduleFactory> salaryPersonalScheduleFactory, ISalary salaryDataAccess, Lazy<IEmployeeProgressiveTaxFactory> employeeProgressiveTaxFactory, Lazy<IWorkingSessionFactory> salariesWorkingSessionFactory, ICyritiaLogger cyritiaLogger)
		{
			_salaryPersonalProgressiveTaxFactory = salaryPersonalProgressiveTaxFactory;
			_salaryPersonalCommissionFactory = salaryPersonalCommissionFactory;
			_salaryPersonalAddTimeFactory = salaryPersonalAddTimeFactory;
			_salaryWeeklyOvertimeFactory = salaryWeeklyOvertimeFactory;
			_salaryPersonalWorktypeFactory = salaryPersonalWorktypeFactory;
			_salaryRowFactory = salaryRowFactory;
			_salaryPersonalScheduleFactory = salaryPersonalScheduleFactory;
			_salaryDataAccess = salaryDataAccess;
			_employeeProgressiveTaxFactory = employeeProgressiveTaxFactory;
			_salariesWorkingSessionFactory = salariesWorkingSessionFactory;
			_cyritiaLogger = cyritiaLogger;
		}

		/// <summary>
		/// Builds an empty header for the office id; SPI_EMP_Id, SPI_SAP_Id and Agreement are left
		/// unset and must be assigned before the Load methods use them.
		/// </summary>
		public SalaryPersonalInformation Create(int OFF_Id)
		{
			return new SalaryPersonalInformation(_salaryPersonalProgressiveTaxFactory.Value, _salaryPersonalCommissionFactory.Value, _salaryPersonalAddTimeFactory.Value, _salaryWeeklyOvertimeFactory.Value, _salaryPersonalWorktypeFactory.Value, _salaryRowFactory.Value, _salaryPersonalScheduleFactory.Value, _salaryDataAccess, _employeeProgressiveTaxFactory.Value, _salariesWorkingSessionFactory.Value, _cyritiaLogger, OFF_Id);
		}
		
		/// <summary>
		/// Builds a header from a stored row; any cast failure in LoadFromDB propagates to the
		/// caller of Create.
		/// </summary>
		public SalaryPersonalInformation Create(DataRow dr)
		{
			return new SalaryPersonalInformation(_salaryPersonalProgressiveTaxFactory.Value, _salaryPersonalCommissionFactory.Value, _salaryPersonalAddTimeFactory.Value, _salaryWeeklyOvertimeFactory.Value, _salaryPersonalWorktypeFactory.Value, _salaryRowFactory.Value, _salaryPersonalScheduleFactory.Value, _salaryDataAccess, _employeeProgressiveTaxFactory.Value, _salariesWorkingSessionFactory.Value, _cyritiaLogger, dr);
		}
	}

	
}
