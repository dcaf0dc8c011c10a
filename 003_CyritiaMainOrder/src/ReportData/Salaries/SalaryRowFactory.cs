/*
 * Creates SalaryRow objects that share the injected salary data access. One overload builds an
 * empty row for a header. The other builds the row and fills it at once from the given DataRow.
 */
using Cyritia.Main.Server.Interfaces.Economy.Salaries;

namespace Cyritia.Main.Order.ReportData.Salaries;

public class SalaryRowFactory : ISalaryRowFactory
{
    private readonly ISalary _salaryDataAccess;

    public SalaryRowFactory(ISalary salaryDataAccess)
    {
        _salaryDataAccess = salaryDataAccess;
    }

    public SalaryRow Create(SalaryPersonalInformation header)
    {
        return new SalaryRow(_salaryDataAccess, header);
    }

    public SalaryRow Create(SalaryPersonalInformation header, System.Data.DataRow dr)
    {
        return new SalaryRow(_salaryDataAccess, header, dr);
    }
}
