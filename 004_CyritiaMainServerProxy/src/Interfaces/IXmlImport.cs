/*
 * Declares running SQL text as a dataset, scalar or bool call, reading an office default by column
 * name, and bulk inserting from a path into a table.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces
{
    public interface IXmlImport
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        DataSet RunSqlDataset(string sql);

        object RunSqlScalar(string sql);

        bool RunSqlNoResult(string sql);

        string GetOfficeDefault(int OFF_Id, string columnName);

        bool BulkInsert(string path, string table);
    }
}
