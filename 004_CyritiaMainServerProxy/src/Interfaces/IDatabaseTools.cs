/*
 * Declares database administration calls: creating and dropping a database, checking existence and
 * connections, and reading table names, columns and column sizes.
 */
using Cyritia.Main.Model;

using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces
{
    public interface IDatabaseTools
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        bool CreateDatabase(string databaseName, string collation);
		bool DropCyritiaLocalDatabase(string dbName);
        /// <summary>
        /// Returns a nullable bool, so the answer can be null as well as true or false.
        /// </summary>
        bool? DatabaseExist(string dbName);
        bool IsLocalHostDatabaseAvailable();
        bool ValidateDatabaseConnection();
        List<string> GetTables();
        List<TableColumnInfo> GetTablesAndColumns();
        Dictionary<string, Dictionary<string, int>> GetTableColumnSizes(string tableName);
    }
}
