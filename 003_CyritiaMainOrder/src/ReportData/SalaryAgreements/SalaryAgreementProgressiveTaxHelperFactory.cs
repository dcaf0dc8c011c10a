using System;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
    public class SalaryAgreementProgressiveTaxHelperFactory : ISalaryAgreementProgressiveTaxHelperFactory {
        /// <summary>
        /// Lazy delays resolving the bracket factory until the first helper is created.
        /// </summary>
        private readonly Lazy<ISalaryAgreementProgressiveTaxFactory> _salaryAgreementProgressiveTaxFactory;
        private readonly ICyritiaLogger _cyritiaLogger;

        public SalaryAgreementProgressiveTaxHelperFactory(Lazy<ISalaryAgreementProgressiveTaxFactory> salaryAgreementProgressiveTaxFactory, ICyritiaLogger cyritiaLogger) {
            _salaryAgreementProgressiveTaxFactory = salaryAgreementProgressiveTaxFactory;
            _cyritiaLogger = cyritiaLogger;
        }

        public SalaryAgreementProgressiveTaxHelper Create() => new SalaryAgreementProgressiveTaxHelper(_salaryAgreementProgressiveTaxFactory.Value, _cyritiaLogger);
    }
}
