/*
 * Builds Loader objects that share one data source and logger. The personal information factory
 * sits in a Lazy, so it is resolved on the first Create call, and every later Loader reuses that
 * same instance.
 */
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.Salaries;


public class LoaderFactory : ILoaderFactory
{
    readonly Lazy<ISalaryPersonalInformationFactory> _salaryPersonalInformationFactory;
    readonly ISalary _salaryDataSource;
    readonly ICyritiaLogger _cyritiaLogger;

    public LoaderFactory(Lazy<ISalaryPersonalInformationFactory> salaryPersonalInformationFactory, ISalary salaryDataSource, ICyritiaLogger cyritiaLogger)
    {
        _salaryPersonalInformationFactory = salaryPersonalInformationFactory;
        _salaryDataSource = salaryDataSource;
        _cyritiaLogger = cyritiaLogger;
    }

    public Loader Create()
    {
        return new Loader(_salaryPersonalInformationFactory.Value,_salaryDataSource, _cyritiaLogger);
    }
}
