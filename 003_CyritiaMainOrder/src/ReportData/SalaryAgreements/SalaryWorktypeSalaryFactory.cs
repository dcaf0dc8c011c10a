using Cyritia.Main.Server.Interfaces.Economy.Salaries;

namespace Cyritia.Main.Order.ReportData.SalaryAgreements {
    /// <summary>
    /// Creates work type settings sharing one data-access service.
    /// </summary>
    public class SalaryWorktypeSalaryFactory : ISalaryWorktypeSalaryFactory {
        private readonly IAgreement _salaryAgreementDataSource;

        public SalaryWorktypeSalaryFactory(IAgreement salaryAgreementDataSource) {
            _salaryAgreementDataSource = salaryAgreementDataSource;
        }

        public SalaryWorktypeSalary Create() => new SalaryWorktypeSalary(_salaryAgreementDataSource);
    }
}
