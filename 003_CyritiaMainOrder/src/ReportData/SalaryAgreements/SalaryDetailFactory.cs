namespace Cyritia.Main.Order.ReportData.SalaryAgreements;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using Cyritia.Main.Utility;
using System;

/// <summary>
/// Creates salary additions; the time helper factory is resolved lazily on the first Create call.
/// </summary>
public class SalaryDetailFactory : ISalaryDetailFactory {
    private readonly Lazy<ISalaryDetailTimeHelperFactory> _salaryDetailTimeHelperFactory;
    private readonly IAgreement _salaryAgreementDataAccess;
    private readonly ICyritiaLogger _cyritiaLogger;

    public SalaryDetailFactory(Lazy<ISalaryDetailTimeHelperFactory> salaryDetailTimeHelperFactory, IAgreement salaryAgreementDataAccess, ICyritiaLogger cyritiaLogger) {
        _salaryDetailTimeHelperFactory = salaryDetailTimeHelperFactory;
        _salaryAgreementDataAccess = salaryAgreementDataAccess;
        _cyritiaLogger = cyritiaLogger;
    }

    public SalaryDetail Create() => new SalaryDetail(
        _salaryDetailTimeHelperFactory.Value,
        _salaryAgreementDataAccess,
        _cyritiaLogger);
}
