using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Server.Interfaces;
using System.Data.Common;
using System.Data;

namespace Cyritia.Main.ServerProxy;

/// <summary>
/// Client-side implementation of ICheckTerminology. Each method sends its arguments as a
/// parameter object to the matching /CheckTerminology/ route and returns the deserialized result.
/// </summary>
public class CheckTerminology : ICheckTerminology
{
    private readonly ICallerBase _callerBase;
    public CheckTerminology(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public DataSet GetTables()
    {
        return _callerBase.RestCall<DataSet>("/CheckTerminology/GetTables/", new CheckTerminologyGetTablesParameter());
    }

    public DataSet GetTableData(string tablename)
    {
        return _callerBase.RestCall<DataSet>("/CheckTerminology/GetTableData/", new CheckTerminologyGetTableDataParameter() { tablename = tablename });
    }

    public string GetStoredProcedure(string name)
    {
        return _callerBase.RestCall<string>("/CheckTerminology/GetStoredProcedure/", new CheckTerminologyGetStoredProcedureParameter() { name = name });
    }

    public DataSet ExecuteSQL(string sql)
    {
        return _callerBase.RestCall<DataSet>("/CheckTerminology/ExecuteSQL/", new CheckTerminologyExecuteSQLParameter() { sql = sql });
    }
}
