/*
 * Creates SalaryWorktypeSalaryHelper objects with the shared logger and a work type salary
 * factory. That factory sits in a Lazy, so it is resolved on the first Create call and every later
 * helper gets the same instance.
 */
using Cyritia.Main.Order.ReportData.SalaryAgreements;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.SalaryAgreements;

public class SalaryWorktypeSalaryHelperFactory : ISalaryWorktypeSalaryHelperFactory
{
    readonly Lazy<ISalaryWorktypeSalaryFactory> _salaryWorktypeSalaryFactory;
    readonly ICyritiaLogger _cyritiaLogger;

    public SalaryWorktypeSalaryHelperFactory(Lazy<ISalaryWorktypeSalaryFactory> salaryWorktypeSalaryFactory, ICyritiaLogger cyritiaLogger)
    {
        _salaryWorktypeSalaryFactory = salaryWorktypeSalaryFactory;
        _cyritiaLogger = cyritiaLogger;
    }

    public SalaryWorktypeSalaryHelper Create()
    {
        return new SalaryWorktypeSalaryHelper(_salaryWorktypeSalaryFactory.Value, _cyritiaLogger);
    }

}
