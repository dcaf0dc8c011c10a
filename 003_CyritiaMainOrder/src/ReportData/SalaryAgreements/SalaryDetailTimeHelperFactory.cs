using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
    /// <summary>
    /// Creates time rule loaders sharing one logger.
    /// </summary>
    public class SalaryDetailTimeHelperFactory : ISalaryDetailTimeHelperFactory {
        private readonly ICyritiaLogger _cyritiaLogger;
        public SalaryDetailTimeHelperFactory(ICyritiaLogger cyritiaLogger) {
            _cyritiaLogger = cyritiaLogger;
        }
        public SalaryDetailTimeHelper Create() => new SalaryDetailTimeHelper(_cyritiaLogger);
    }
}
