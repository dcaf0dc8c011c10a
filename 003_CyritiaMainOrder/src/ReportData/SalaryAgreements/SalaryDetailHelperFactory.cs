using System;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
    /// <summary>
    /// Creates detail loaders; the detail factory is resolved lazily on the first Create call.
    /// </summary>
    public class SalaryDetailHelperFactory : ISalaryDetailHelperFactory {
        private readonly Lazy<ISalaryDetailFactory> _salaryDetailFactory;
        private readonly ICyritiaLogger _cyritiaLogger;

        public SalaryDetailHelperFactory(Lazy<ISalaryDetailFactory> salaryDetailFactory, ICyritiaLogger cyritiaLogger) {
            _salaryDetailFactory = salaryDetailFactory;
            _cyritiaLogger = cyritiaLogger;
        }

        public SalaryDetailHelper Create() => new SalaryDetailHelper(_salaryDetailFactory.Value, _cyritiaLogger);
    }
}
