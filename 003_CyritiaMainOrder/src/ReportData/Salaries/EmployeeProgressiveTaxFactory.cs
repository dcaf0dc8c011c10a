/*
 * Creates empty EmployeeProgressiveTax objects. It hands each one this factory and the shared
 * logger, so LoadFromDB on any instance builds further instances the same way.
 */
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.Salaries;

public class EmployeeProgressiveTaxFactory : IEmployeeProgressiveTaxFactory
{
    readonly ICyritiaLogger _cyritiaLogger;

    public EmployeeProgressiveTaxFactory(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }

    public EmployeeProgressiveTax Create()
    {
        return new EmployeeProgressiveTax(this, _cyritiaLogger);
    }
}
