using Cyritia.Main.Order.ReportData.Salaries;
using System;

namespace Cyritia.Main.Order.ReportData;

/// <summary>
/// Creates PeriodDay objects, resolving the Lazy salary row factory on the first call and sharing
/// it with every PeriodDay created.
/// </summary>
public class PeriodDayFactory : IPeriodDayFactory
{
    private readonly Lazy<ISalaryRowFactory> _salaryRowFactory;

    public PeriodDayFactory(Lazy<ISalaryRowFactory> salaryRowFactory)
    {
        _salaryRowFactory = salaryRowFactory;
    }
    public PeriodDay Create()
    {
        return new PeriodDay(_salaryRowFactory.Value);
    }
}
