/*
 * Creates Salary objects, resolving the template and loader factories lazily on first use and
 * passing the cache, data access and logger through unchanged; each call returns a new Salary.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.ReportData.Salaries;
using Cyritia.Main.Report.Parsers;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData
{
    /// <summary>
    /// Fabrikk for å opprette lønnsobjekter
    /// </summary>
    public class SalaryFactory(Lazy<ITemplateFactory> templateFactory, ICache cache, Lazy<ILoaderFactory> salariesLoaderFactory,
        ISalary salaryDataAccess, ICyritiaLogger cyritiaLogger) : ISalaryFactory
    {
        private readonly Lazy<ITemplateFactory> _templateFactory = templateFactory;
        private readonly ICache _cache = cache;
        private readonly Lazy<ILoaderFactory> _salariesLoaderFactory = salariesLoaderFactory;
        private readonly ISalary _salaryDataAccess = salaryDataAccess;
        private readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;

        public Salary Create()
        {
            // Both Lazy values are built once and then shared by every Salary from this factory.
            return new Salary(_templateFactory.Value, _cache, _salariesLoaderFactory.Value, _salaryDataAccess, _cyritiaLogger);
        }
    }
}
