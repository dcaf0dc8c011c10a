/*
 * Builds SalaryCreator instances from dependencies held by the factory. The seven object factories
 * arrive wrapped in Lazy, so each is created on the first Create call and then reused, while the
 * data source and logger are passed through as given. Each Create returns a new SalaryCreator, so
 * its agreement, period and holiday caches start empty and are not shared between creators.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Order.ReportData.Salaries;
using Cyritia.Main.Order.ReportData.SalaryAgreements;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData
{
    public class SalaryCreatorFactory : ISalaryCreatorFactory
    {
        private readonly Lazy<IPeriodDayFactory> _periodDayFactory;
        private readonly Lazy<ISalaryPersonalWorktypeFactory> _salaryPersonalWorktypeFactory;
        private readonly Lazy<ISalaryWeeklyOvertimeFactory> _salaryWeeklyOvertimeFactory;
        private readonly Lazy<ISalaryPersonalProgressiveTaxFactory> _salaryPersonalProgressiveTaxFactory;
        private readonly Lazy<ISalaryPersonalCommissionFactory> _salaryPersonalCommissionFactory;
        private readonly Lazy<ISalaryAgreementFactory> _salaryAgreementFactory;
        private readonly Lazy<ISalaryPersonalInformationFactory> _salaryPersonalInformationFactory;
        private readonly ISalary _salaryDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;

        public SalaryCreatorFactory(Lazy<IPeriodDayFactory> periodDayFactory, Lazy<ISalaryPersonalWorktypeFactory> salaryPersonalWorktypeFactory, Lazy<ISalaryWeeklyOvertimeFactory> salaryWeeklyOvertimeFactory, Lazy<ISalaryPersonalProgressiveTaxFactory> salaryPersonalProgressiveTaxFactory,
            Lazy<ISalaryPersonalCommissionFactory> salaryPersonalCommissionFactory, Lazy<ISalaryAgreementFactory> salaryAgreementFactory, Lazy<ISalaryPersonalInformationFactory> salaryPersonalInformationFactory, ISalary salaryDataSource, ICyritiaLogger cyritiaLogger)
        {
            _periodDayFactory = periodDayFactory;
            _salaryPersonalWorktypeFactory = salaryPersonalWorktypeFactory;
            _salaryWeeklyOvertimeFactory = salaryWeeklyOvertimeFactory;
            _salaryPersonalProgressiveTaxFactory = salaryPersonalProgressiveTaxFactory;
            _salaryPersonalCommissionFactory = salaryPersonalCommissionFactory;
            _salaryAgreementFactory = salaryAgreementFactory;
            _salaryPersonalInformationFactory = salaryPersonalInformationFactory;
            _salaryDataSource = salaryDataSource;
            _cyritiaLogger = cyritiaLogger;
        }
        public SalaryCreator Create()
        {
            // Reading .Value creates any factory not yet built; every creator made after that
            // receives the same instances.
            return new SalaryCreator(_periodDayFactory.Value, _salaryPersonalWorktypeFactory.Value, _salaryWeeklyOvertimeFactory.Value,
                _salaryPersonalProgressiveTaxFactory.Value, _salaryPersonalCommissionFactory.Value, _salaryAgreementFactory.Value,
                _salaryPersonalInformationFactory.Value, _salaryDataSource, _cyritiaLogger);
        }
    }
}
