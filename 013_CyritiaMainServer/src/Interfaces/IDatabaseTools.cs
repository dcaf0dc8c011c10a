using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces;

/// <summary>
/// Creates, lists, checks and drops databases, and reads table and column metadata so a source and
/// a target database can be compared during migration.
/// </summary>
public interface IDatabaseTools
{
    /// <summary>
    /// Creates a new database.
    /// </summary>
    /// <param name="databaseName"></param>
    /// <returns></returns>
    bool CreateDatabase(string databaseName, string collation);

    /// <summary>
    /// Only to drop a local database.
    /// </summary>
    /// <param name="dbName"></param>
    /// <returns></returns>
    bool DropCyritiaLocalDatabase(string dbName);

    /// <summary>
    /// Returns a list of databases for the server specified in the connectionstring.
    /// </summary>
    /// <returns></returns>
    List<string> GetDatabases();


    /// <summary>
    /// Check if database already exist (cloud or local)
    /// </summary>
    /// <param name="dbName"></param>
    /// <returns></returns>
    bool? DatabaseExist(string dbName);


    /// <summary>
    /// Returns true if the database has any tables in it.
    /// </summary>
    /// <returns></returns>
    bool? ContainsTables();


    /// <summary>
    /// Will check if a local database is available on a specified credentials.
    /// </summary>
    /// <returns></returns>
    bool IsLocalHostDatabaseAvailable();

    /// <summary>
    /// Checks that a connection to the configured database can be opened; unlike DatabaseExist and
    /// ContainsTables it returns a plain bool, not a nullable one.
    /// </summary>
    bool ValidateDatabaseConnection();    


    /// <summary>
    /// Returns a list of tables in the current database (cloud or local). Will not return 
    /// tables older than 6 months.
    /// </summary>
    /// <returns></returns>
    List<string> GetTables();


    /// <summary>
    /// This will return a list of table names and their columns, used for migration so two databases (source and target) 
    /// can be compared.
    /// </summary>
    /// <returns></returns>
    List<TableColumnInfo> GetTablesAndColumns();

    /// <summary>
    /// Gets the max length of each column in a specified table for source database
    /// </summary>
    /// <param name="tableName"></param>
    /// <returns></returns>
    Dictionary<string, Dictionary<string, int>> GetTableColumnSizes(string tableName);
}
