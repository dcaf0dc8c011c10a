/*
 * Fetches the salary data for one OFF_Id and SPI_Id pair and groups its rows. Each row tagged
 * HEADER becomes a SalaryPersonalInformation, and every other row goes to the header with matching
 * ids. Failures are logged and reported as false rather than thrown.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Order.ReportData.Salaries;

public class Loader
{
    protected readonly ISalaryPersonalInformationFactory _salaryPersonalInformationFactory;
    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly ISalary _salaryDataSource;
    SalaryPersonalInformation _header;
    public SalaryPersonalInformation Header
    {
        get { return _header; }
    }

    /// <summary>
    /// Errors from the fetch itself also end as a logged false.
    /// </summary>
    public bool Load(int OFF_Id, int SPI_Id)
    {
        try
        {
            DataSet ds = _salaryDataSource.GetSalaryData(OFF_Id, SPI_Id);
            return Load(ds);
        }
        catch (Exception e)
        {
            _cyritiaLogger.LogError(e, "");
            return false;
        }
    }

    private bool Load(DataSet ds)
    {
        // Keyed by the string that Util.GetKeyFromId builds from OFF_Id and SPI_Id. If two headers
        // give the same key, TryAdd keeps the first one.
        Dictionary<string, SalaryPersonalInformation> sanks = [];
        try
        {
            foreach (DataTable dt in ds.Tables)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if ((string)dr["Identifier"] == "HEADER")
                    {
                        SalaryPersonalInformation sank = _salaryPersonalInformationFactory.Create(dr);
                        sanks.TryAdd(Util.GetKeyFromId(sank.OFF_Id, sank.SPI_Id), sank);
                        // Header ends up as the last HEADER row read, across all tables.
                        _header = sank;
                    }
                    else
                    {
                        // The matching HEADER row must already have been read. Otherwise the
                        // lookup throws, which is logged and returns false, and the rows added
                        // before that stay in place.
                        sanks[Util.GetKeyFromId((int)dr["OFF_Id"], (int)dr["SPI_Id"])].AddData(dr);
                    }
                }
            }
        }
        catch (Exception e)
        {
            _cyritiaLogger.LogError(e, "");
            return false;
        }

        return true;
    }

    public Loader(ISalaryPersonalInformationFactory salaryPersonalInformationFactory, ISalary salaryDataSource, ICyritiaLogger cyritiaLogger)
    {
        _salaryPersonalInformationFactory = salaryPersonalInformationFactory;
        _salaryDataSource = salaryDataSource;
        _cyritiaLogger = cyritiaLogger;
    }
}
