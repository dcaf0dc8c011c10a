/*
 * Creates WorkingSession objects from DataRows. Each new session shares the injected salary data
 * access and logger, and the logger records any load errors during construction instead of
 * rethrowing them.
 */
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.Salaries;

public class WorkingSessionFactory : IWorkingSessionFactory
{
    private readonly ISalary _salaryDataAccess;
    private readonly ICyritiaLogger _cyritiaLogger;

    public WorkingSessionFactory(ISalary salaryDataAccess, ICyritiaLogger cyritiaLogger)
    {
        _salaryDataAccess = salaryDataAccess;
        _cyritiaLogger = cyritiaLogger;
    }

    public WorkingSession Create(System.Data.DataRow dr)
    {
        return new WorkingSession(_salaryDataAccess, _cyritiaLogger, dr);
    }
}
