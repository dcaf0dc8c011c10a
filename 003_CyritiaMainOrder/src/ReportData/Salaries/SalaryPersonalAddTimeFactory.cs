/*
 * Creates SalaryPersonalAddTime objects tied to one data access. Create gives either an empty
 * entry for a header or one filled from a data row, and a bad row throws out of Create.
 */
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using System.Data;

namespace Cyritia.Main.Order.ReportData.Salaries;

public class SalaryPersonalAddTimeFactory : ISalaryPersonalAddTimeFactory
{
    readonly ISalary _salaryDataAccess;

    public SalaryPersonalAddTimeFactory(ISalary salaryDataAccess)
    {
        _salaryDataAccess = salaryDataAccess;
    }

    public SalaryPersonalAddTime Create(SalaryPersonalInformation header)
    {
        return new SalaryPersonalAddTime(_salaryDataAccess, header);
    }

    public SalaryPersonalAddTime Create(SalaryPersonalInformation header, DataRow dr)
    {
        return new SalaryPersonalAddTime(_salaryDataAccess, header, dr);
    }
}
