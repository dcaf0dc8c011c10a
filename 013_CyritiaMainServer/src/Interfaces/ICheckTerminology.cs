using System.Data;
using System.Data.Common;

namespace Cyritia.Main.Server.Interfaces;

/// <summary>
/// Read-only access to the database schema and data, for the terminology checking tools.
/// </summary>
public interface ICheckTerminology
{
    /// <summary>
    /// Returns the tables of the current database as a data set.
    /// </summary>
    DataSet GetTables();

    /// <summary>
    /// Will test is supplied table exist and perform a select TOP 1000 on it for test purposes only.
    /// </summary>
    /// <param name="tablename"></param>
    /// <returns></returns>
    DataSet GetTableData(string tablename);


    /// <summary>
    /// Returns the stored procedure with the supplied name.
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    string GetStoredProcedure(string name);

    /// <summary>
    /// Use only in extreme cases. For now we need it for the TerminologyChecker DLL.
    /// </summary>
    /// <param name="sql"></param>
    /// <returns></returns>
    DataSet ExecuteSQL(string sql);
}
