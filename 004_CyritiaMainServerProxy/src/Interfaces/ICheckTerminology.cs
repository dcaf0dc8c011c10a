/*
 * Declares database inspection calls: listing tables, reading one named table, fetching a stored
 * procedure by name as a string, and running an SQL string into a DataSet.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces
{
    public interface ICheckTerminology
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        DataSet GetTables();
        DataSet GetTableData(string tablename);
        string GetStoredProcedure(string name);
        DataSet ExecuteSQL(string sql);
    }
}
