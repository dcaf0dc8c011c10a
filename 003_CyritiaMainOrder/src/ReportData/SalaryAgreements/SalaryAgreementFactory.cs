using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using System;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
    /// <summary>
    /// Builds SalaryAgreement instances; the helper factories are resolved lazily on the first
    /// Create call and then reused.
    /// </summary>
    public class SalaryAgreementFactory : ISalaryAgreementFactory {
        private readonly Lazy<ISalaryWorktypeSalaryHelperFactory> _salaryWorktypeSalaryHelperFactory;
        private readonly Lazy<ISalaryDetailHelperFactory> _salaryDetailHelperFactory;
        private readonly Lazy<ISalaryAgreementProgressiveTaxHelperFactory> _salaryAgreementProgressiveTaxHelperFactory;
        private readonly Lazy<ISalaryAgreementCommissionHelperFactory> _salaryAgreementCommissionHelperFactory;

        private readonly IAgreement _salaryAgreementDataAccess;
        private readonly ICyritiaLogger _cyritiaLogger;

        public SalaryAgreementFactory(Lazy<ISalaryWorktypeSalaryHelperFactory> salaryWorktypeSalaryHelperFactory, Lazy<ISalaryDetailHelperFactory> salaryDetailHelperFactory, Lazy<ISalaryAgreementProgressiveTaxHelperFactory> salaryAgreementProgressiveTaxHelperFactory, Lazy<ISalaryAgreementCommissionHelperFactory> salaryAgreementCommissionHelperFactory, IAgreement salaryAgreementDataAccess, ICyritiaLogger cyritiaLogger) {
            _salaryWorktypeSalaryHelperFactory = salaryWorktypeSalaryHelperFactory;
            _salaryDetailHelperFactory = salaryDetailHelperFactory;
            _salaryAgreementProgressiveTaxHelperFactory = salaryAgreementProgressiveTaxHelperFactory;
            _salaryAgreementCommissionHelperFactory = salaryAgreementCommissionHelperFactory;
            _salaryAgreementDataAccess = salaryAgreementDataAccess;
            _cyritiaLogger = cyritiaLogger;
        }

        /// <summary>
        /// Each call returns a new agreement, but all share the same resolved helper factories,
        /// data access and logger.
        /// </summary>
        public SalaryAgreement Create() => new SalaryAgreement(
            _salaryWorktypeSalaryHelperFactory.Value,
            _salaryDetailHelperFactory.Value,
            _salaryAgreementProgressiveTaxHelperFactory.Value,
            _salaryAgreementCommissionHelperFactory.Value,
            _salaryAgreementDataAccess,
            _cyritiaLogger
        );
    }
}
