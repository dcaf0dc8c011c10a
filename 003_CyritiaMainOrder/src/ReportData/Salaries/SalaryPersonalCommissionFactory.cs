/*
 * Creates SalaryPersonalCommission objects that share one data access. The header-only Create
 * gives an empty entry to fill and save later, and the overload with a row loads it from that row.
 */
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using System.Data;

namespace Cyritia.Main.Order.ReportData.Salaries;

public class SalaryPersonalCommissionFactory : ISalaryPersonalCommissionFactory
{
    readonly ISalary _salaryDataAccess;

    public SalaryPersonalCommissionFactory(ISalary salaryDataAccess)
    {
        _salaryDataAccess = salaryDataAccess;
    }

    public SalaryPersonalCommission Create(SalaryPersonalInformation header)
    {
        return new SalaryPersonalCommission(_salaryDataAccess, header);
    }

    public SalaryPersonalCommission Create(SalaryPersonalInformation header, DataRow dr)
    {
        return new SalaryPersonalCommission(_salaryDataAccess, header, dr);
    }
}
