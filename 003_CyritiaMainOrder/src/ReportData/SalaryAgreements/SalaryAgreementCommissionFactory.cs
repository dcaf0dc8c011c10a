using Cyritia.Main.Server.Interfaces.Economy.Salaries;

namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
    /// <summary>
    /// Creates commission objects sharing one data-access service.
    /// </summary>
    public class SalaryAgreementCommissionFactory : ISalaryAgreementCommissionFactory {
        private readonly IAgreement _salaryAgreementDataAccess;

        public SalaryAgreementCommissionFactory(IAgreement salaryAgreementDataAccess) {
            _salaryAgreementDataAccess = salaryAgreementDataAccess;
        }

        public SalaryAgreementCommission Create() => new SalaryAgreementCommission(_salaryAgreementDataAccess);
    }
}
