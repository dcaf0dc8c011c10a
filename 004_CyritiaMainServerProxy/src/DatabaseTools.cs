/*
 * Runs database administration over REST: creating and dropping databases, listing databases,
 * tables and columns, reading column sizes, and testing connections. Each method wraps its
 * arguments, if any, in a new parameter object and hands it with a fixed route to the injected
 * caller's RestCall. There is no local branch, so which database is affected is settled by the
 * caller and the server, not by anything sent here beyond the names passed in.
 */
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.ServerProxy;

/// <summary>
/// Client-side implementation of IDatabaseTools. Each method sends its arguments as a
/// parameter object to the matching /DatabaseTools/ route and returns the deserialized result.
/// </summary>
public class DatabaseTools : IDatabaseTools
{
    private readonly ICallerBase _callerBase;
    /// <summary>
    /// Holds the caller for all calls; the proxy keeps no state of its own.
    /// </summary>
    public DatabaseTools(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public bool CreateDatabase(string databaseName, string collation)
    {
        return _callerBase.RestCall<bool>("/DatabaseTools/CreateDatabase/", new DatabaseToolsCreateDatabaseParameter() { databaseName = databaseName, collation = collation });
    }

    public bool DropCyritiaLocalDatabase(string dbName)
    {
        return _callerBase.RestCall<bool>("/DatabaseTools/DropCyritiaLocalDatabase/", new DatabaseToolsDropCyritiaLocalDatabaseParameter() { dbName = dbName });
    }

    public List<string> GetDatabases()
    {
        return _callerBase.RestCall<List<string>>("/DatabaseTools/GetDatabases/", new DatabaseToolsGetDatabasesParameter());
    }

    /// <summary>
    /// With CallerBase as the caller, an answer that deserializes to no ResultModel becomes
    /// default(bool?), which is null. So null here can mean no answer rather than false.
    /// </summary>
    public bool? DatabaseExist(string dbName)
    {
        return _callerBase.RestCall<bool?>("/DatabaseTools/DatabaseExist/", new DatabaseToolsDatabaseExistParameter() { dbName = dbName });
    }

    public bool? ContainsTables()
    {
        return _callerBase.RestCall<bool?>("/DatabaseTools/ContainsTables/", new DatabaseToolsContainsTablesParameter());
    }

    /// <summary>
    /// Under the same rule, the plain bool results fall back to false when no result comes back.
    /// </summary>
    public bool IsLocalHostDatabaseAvailable()
    {
        return _callerBase.RestCall<bool>("/DatabaseTools/IsLocalHostDatabaseAvailable/", new DatabaseToolsIsLocalHostDatabaseAvailableParameter());
    }

    public bool ValidateDatabaseConnection()
    {
        return _callerBase.RestCall<bool>("/DatabaseTools/ValidateDatabaseConnection/", new DatabaseToolsValidateDatabaseConnectionParameter());
    }

    public List<string> GetTables()
    {
        return _callerBase.RestCall<List<string>>("/DatabaseTools/GetTables/", new DatabaseToolsGetTablesParameter());
    }

    public List<TableColumnInfo> GetTablesAndColumns()
    {
        return _callerBase.RestCall<List<TableColumnInfo>>("/DatabaseTools/GetTablesAndColumns/", new DatabaseToolsGetTablesAndColumnsParameter());
    }

    public Dictionary<string, Dictionary<string, int>> GetTableColumnSizes(string tableName)
    {
        return _callerBase.RestCall<Dictionary<string, Dictionary<string, int>>>("/DatabaseTools/GetTableColumnSizes/", new DatabaseToolsGetTableColumnSizesParameter() { tableName = tableName });
    }
}
