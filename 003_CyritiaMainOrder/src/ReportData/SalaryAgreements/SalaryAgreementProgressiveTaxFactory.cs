using Cyritia.Main.Server.Interfaces.Economy.Salaries;

namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
    /// <summary>
    /// Creates progressive tax brackets sharing one data-access service.
    /// </summary>
    public class SalaryAgreementProgressiveTaxFactory : ISalaryAgreementProgressiveTaxFactory {
        private readonly IAgreement _salaryAgreementDataAccess;

        public SalaryAgreementProgressiveTaxFactory(IAgreement salaryAgreementDataAccess) {
            _salaryAgreementDataAccess = salaryAgreementDataAccess;
        }

        public SalaryAgreementProgressiveTax Create() => new SalaryAgreementProgressiveTax(_salaryAgreementDataAccess);
    }
}
