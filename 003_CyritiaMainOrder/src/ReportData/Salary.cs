/*
 * Renders salary reports for one salary personal record. CreateSalary reads the main and
 * specification report ids from the first row of the data set returned by the data access, loads
 * the header through a loader, and renders each report whose id is not zero. It returns false when
 * there is no data, when the ids cannot be read, or when both ids are zero.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Order.ReportData.Salaries;
using Cyritia.Main.Report;
using ITemplateFactory = Cyritia.Main.Report.Parsers.ITemplateFactory;
using Cyritia.Main.Server.Interfaces.Economy.Salaries;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Order.ReportData;

public class Salary : Report.Report
{
    protected readonly ILoaderFactory _salariesLoaderFactory;
    protected readonly ISalary _salaryDataAccess;
    public Salary(ITemplateFactory templateFactory, ICache cache, ILoaderFactory salariesLoaderFactory, ISalary salaryDataAccess, ICyritiaLogger cyritiaLogger)
        : base(templateFactory, cyritiaLogger, cache)
    {
        _salariesLoaderFactory = salariesLoaderFactory;
        _salaryDataAccess = salaryDataAccess;
    }

    /// <summary>
    /// The result is true once at least one report id is set. It does not depend on the header
    /// loading or on the results of CreateReport.
    /// </summary>
    public bool CreateSalary(int OFF_Id, int SPI_Id)
    {
        DataSet? ds = null;
        DataRow? dr = null;

        var REP_Id = 0;
        var REP_Id_Specification = 0;

        var loader = _salariesLoaderFactory.Create();

        SalaryPersonalInformation? header = null;

        ds = _salaryDataAccess.GetReportForSalary(OFF_Id, SPI_Id);

        if (Util.DataSetEmpty(ds))
        {
            return false;
        }

        try
        {
            dr = ds.Tables[0].Rows[0];
            // The ids are read with a null check, so a missing value is treated like 0, meaning no
            // report.
            REP_Id = Util.CheckForNullInteger(dr["REP_Id"]);
            REP_Id_Specification = Util.CheckForNullInteger(dr["REP_Id_Specification"]);
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex);
            return false;
        }

        if (REP_Id == 0 && REP_Id_Specification == 0)
        {
            return false;
        }

        // A failed load leaves the header null, and the reports are still rendered.
        if (loader.Load(OFF_Id, SPI_Id))
        {
            header = loader.Header;
        }

        if (REP_Id != 0)
        {
            // As with invoices, the main report passes true as the last argument and the
            // specification report passes false.
            CreateReport(OFF_Id, REP_Id, header, true);
        }

        if (REP_Id_Specification != 0)
        {
            CreateReport(OFF_Id, REP_Id_Specification, header, false);
        }

        return true;
    }
}
