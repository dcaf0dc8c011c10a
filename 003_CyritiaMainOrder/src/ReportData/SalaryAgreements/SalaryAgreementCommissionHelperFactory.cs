using System;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
    public class SalaryAgreementCommissionHelperFactory : ISalaryAgreementCommissionHelperFactory {
        /// <summary>
        /// Lazy delays resolving the commission factory until the first helper is created.
        /// </summary>
        private readonly Lazy<ISalaryAgreementCommissionFactory> _salaryAgreementCommissionFactory;
        private readonly ICyritiaLogger _cyritiaLogger;

        public SalaryAgreementCommissionHelperFactory(Lazy<ISalaryAgreementCommissionFactory> salaryAgreementCommissionFactory, ICyritiaLogger cyritiaLogger) {
            _salaryAgreementCommissionFactory = salaryAgreementCommissionFactory;
            _cyritiaLogger = cyritiaLogger;
        }

        public SalaryAgreementCommissionHelper Create() => new SalaryAgreementCommissionHelper(_salaryAgreementCommissionFactory.Value, _cyritiaLogger);
    }
}
