/*
 * Creates SalaryPersonalWorktype objects bound to the injected salary data access. One overload
 * builds an object for a header only. The other also passes a DataRow, so the object starts from
 * that row's values.
 */
using Cyritia.Main.Server.Interfaces.Economy.Salaries;

namespace Cyritia.Main.Order.ReportData.Salaries;

public class SalaryPersonalWorktypeFactory : ISalaryPersonalWorktypeFactory
{
    private readonly ISalary _salaryDataAccess;

    public SalaryPersonalWorktypeFactory(ISalary salaryDataAccess)
    {
        _salaryDataAccess = salaryDataAccess;
    }

    public SalaryPersonalWorktype Create(SalaryPersonalInformation header)
    {
        return new SalaryPersonalWorktype(_salaryDataAccess, header);
    }

    public SalaryPersonalWorktype Create(SalaryPersonalInformation header, System.Data.DataRow dr)
    {
        return new SalaryPersonalWorktype(_salaryDataAccess, header, dr);
    }
}
