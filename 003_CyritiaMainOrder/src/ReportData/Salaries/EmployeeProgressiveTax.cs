/*
 * Holds one progressive tax bracket: an id, the amount where the bracket starts, and its tax
 * factor. Brackets are read from a data row and order by start range so a list of them can be
 * sorted.
 */
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Order.ReportData.Salaries;

public class EmployeeProgressiveTax : IComparable
{
    protected readonly IEmployeeProgressiveTaxFactory _employeeProgressiveTaxFactory;
    protected readonly ICyritiaLogger _cyritiaLogger;


    public int EPT_Id;
    public decimal EPT_StartRange;
    public decimal EPT_ProgressiveTaxFactor;

    /// <summary>
    /// Fills a new instance from the factory, not this one. A missing column or a wrong cell type
    /// is logged and returns null, so callers must check the result.
    /// </summary>
    public EmployeeProgressiveTax LoadFromDB(DataRow dr)
    {
        EmployeeProgressiveTax ept = _employeeProgressiveTaxFactory.Create();
        try
        {
            ept.EPT_Id = (int)dr["EPT_Id"];
            ept.EPT_StartRange = (decimal)dr["EPT_StartRange"];
            ept.EPT_ProgressiveTaxFactor = (decimal)dr["EPT_ProgressiveTaxFactor"];
        }
        catch (Exception e)
        {
            _cyritiaLogger.LogError(e, "");
            return null;
        }
        return ept;
    }

    /// <summary>
    /// Orders by EPT_StartRange from low to high, so 1000 sorts before 5000. Any other object,
    /// including null, compares as -1.
    /// </summary>
    public int CompareTo(object obj)
    {
        if (obj is EmployeeProgressiveTax)
        {
            if (((EmployeeProgressiveTax)obj).EPT_StartRange > EPT_StartRange) return -1;
            if (((EmployeeProgressiveTax)obj).EPT_StartRange < EPT_StartRange) return 1;
            return 0;
        }
        return -1;
    }

    public EmployeeProgressiveTax(IEmployeeProgressiveTaxFactory employeeProgressiveTaxFactory, ICyritiaLogger cyritiaLogger)
    {
        _employeeProgressiveTaxFactory = employeeProgressiveTaxFactory;
        _cyritiaLogger = cyritiaLogger;
    }
}
