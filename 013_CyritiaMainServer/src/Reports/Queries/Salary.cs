using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Reports.Queries;

namespace Cyritia.Main.Server.Reports.Queries;

/// <summary>
/// Salary payment report data, returned as the raw DataSet with no mapping.
/// </summary>
public class Salary(IDatabaseAccess databaseAccess) : ISalary
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
        get { return _databaseAccess; }
    }

    /// <summary>
    /// Get the data for the report from the input values. The values should be
    /// sufficient to identify a Salary Payment uniquely.
    /// </summary>
    /// <param name="OFF_Id">Id of the office.</param>
    /// <param name="SPI_Id">Id of the Salary Payment.</param>
    [MethodAccess(AOB_AccessObject.EmployeeAdd, ACL_AccessLevel.General)]
    public DataSet GetSalaryData(int OFF_Id, int SPI_Id)
    {
        // Runs with the default timeout, unlike the invoice and credit note queries.
        DataSet ds = _databaseAccess.ExecuteDataSet(
            "k2_repq_get_salary_data",
            "OFF_Id", OFF_Id,
            "SPI_Id", SPI_Id
        );
        return ds;
    }
}
