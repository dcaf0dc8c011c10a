/*
 * Builds progressive-tax rows with the shared data access object, either empty for a header or
 * filled from a row; the row form throws if the casts in LoadFromDB fail.
 */
using System.Data;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;

namespace Cyritia.Main.Order.ReportData.Salaries
{
	
	public class SalaryPersonalProgressiveTaxFactory : ISalaryPersonalProgressiveTaxFactory
	{
		private readonly ISalary _salaryDataAccess;
		
		public SalaryPersonalProgressiveTaxFactory(ISalary salaryDataAccess)
		{
			_salaryDataAccess = salaryDataAccess;
		}
		
		public SalaryPersonalProgressiveTax Create(SalaryPersonalInformation header)
		{
			return new SalaryPersonalProgressiveTax(_salaryDataAccess, header);
		}

		public SalaryPersonalProgressiveTax Create(SalaryPersonalInformation header, DataRow dr)
		{
			return new SalaryPersonalProgressiveTax(_salaryDataAccess, header, dr);
		}
	}
}
