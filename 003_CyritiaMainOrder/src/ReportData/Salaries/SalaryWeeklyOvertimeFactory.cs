/*
 * Creates SalaryWeeklyOvertime objects that share the injected salary data access. One overload
 * builds an empty object for a header. The other fills it immediately from the given DataRow's
 * columns.
 */
using Cyritia.Main.Server.Interfaces.Economy.Salaries;

namespace Cyritia.Main.Order.ReportData.Salaries;

public class SalaryWeeklyOvertimeFactory : ISalaryWeeklyOvertimeFactory
{
    private readonly ISalary _salaryDataAccess;

    public SalaryWeeklyOvertimeFactory(ISalary salaryDataAccess)
    {
        _salaryDataAccess = salaryDataAccess;
    }

    public SalaryWeeklyOvertime Create(SalaryPersonalInformation header)
    {
        return new SalaryWeeklyOvertime(_salaryDataAccess, header);
    }

    public SalaryWeeklyOvertime Create(SalaryPersonalInformation header, System.Data.DataRow dr)
    {
        return new SalaryWeeklyOvertime(_salaryDataAccess, header, dr);
    }
}
