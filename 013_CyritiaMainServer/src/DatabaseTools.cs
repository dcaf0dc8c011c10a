/*
 * Runs server-level SQL Server upkeep and inspection through the injected database access object:
 * it creates and drops databases, lists databases and tables, checks existence and connectivity,
 * and reads column and varchar length metadata. Statements that affect whole databases are sent
 * with useMaster so they run on master, while table queries run against the database the
 * application normally uses. Names from callers are written into the statement text, with ]
 * doubled inside brackets and ' doubled inside quoted literals. The configured connection string
 * decides between on-premises and Azure SQL handling when a database is created, and it is also
 * opened directly to test connectivity. Several methods return false, null or an empty collection
 * on failure, and two of them log the exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.SqlClient;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server
{
    /// <summary>
    /// Server-level database maintenance and inspection. Methods that work on whole databases
    /// run their statement on a connection to master and leave the shared connection settings
    /// as they are, so other callers never run on master.
    /// </summary>
    public class DatabaseTools : IDatabaseTools, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Used only by GetTablesAndColumns and GetTableColumnSizes, to record the exceptions they
        /// catch.
        /// </summary>
        protected readonly ICyritiaLogger _cyritiaLogger;
        private readonly IDatabaseAccess _databaseAccess;
        /// <summary>
        /// CreateDatabase reads its connection string to detect Azure SQL, and
        /// ValidateDatabaseConnection opens it.
        /// </summary>
        private readonly IConnectionSettings _connectionSettings;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public DatabaseTools(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess,
             IConnectionSettings connectionSettings)
        {
            _cyritiaLogger = cyritiaLogger;
            _databaseAccess = databaseAccess;
            _connectionSettings = connectionSettings;
        }

        /// <summary>
        /// Builds a single batch and returns the helper's success flag. The batch is CREATE
        /// DATABASE with the name in brackets, then an optional collation, then either a switch to
        /// the simple recovery model (on-premises) or an elastic pool service objective (Azure
        /// SQL). A collation containing anything other than letters, digits and underscores makes
        /// the method return false before any SQL runs, because the collation is appended unquoted.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DatabaseTools, ACL_AccessLevel.Update)]
        public bool CreateDatabase(string databaseName, string collation = null)
        {
            // Doubling ] keeps the whole name inside one bracketed identifier, so "a]b" becomes
            // [a]]b].
            string sql = @$"CREATE DATABASE [{databaseName?.Replace("]", "]]")}]";

            if (!string.IsNullOrEmpty(collation))
            {
                if (!Regex.IsMatch(collation, "^[A-Za-z0-9_]+$"))
                {
                    return false;
                }

                // For example, collation "Latin1_General_CI_AS" turns the statement into "CREATE
                // DATABASE [x] COLLATE Latin1_General_CI_AS".
                sql += $" COLLATE {collation}";
            }

            // A connection string that contains ".windows.net" in any letter case is handled as
            // Azure SQL. Any other string is handled as an on-premises server.
            if (!_connectionSettings.ConnectionString.Contains(
                ".windows.net", StringComparison.CurrentCultureIgnoreCase))
            {
                // máme zpět nastavit recovery model
                sql += $"; ALTER DATABASE [{databaseName?.Replace("]", "]]")}] SET RECOVERY SIMPLE;";
            }
            else
            {
                // máme to asi vytvořit na cloudu
                string[] spolitted = _connectionSettings.ConnectionString.Split(';');

                // This fixed default pool name is kept when no segment of the connection string
                // yields a host name.
                string elasticPoolName = "optercloudelasticpool";

                // The pool name is the first label of the server host. For example
                // "Server=tcp:abc.database.windows.net,1433" splits to "tcp:abc"; the prefix up to
                // the colon is dropped, so the pool becomes "abc".
                foreach (string block in spolitted)
                {
                    if (block.Contains(".windows.net"))
                    {
                        // máme server
                        string[] second = block.Split('=');

                        // A segment without "=" has no value and is skipped.
                        if (second.Length > 1)
                        {
                            // najdeme samotný název serveru
                            string[] third = second[1].Split('.');

                            // A value with no dot is skipped. When several segments match, the
                            // last one parsed sets the pool name.
                            if (third.Length > 1)
                            {
                                // máme name severu 
                                elasticPoolName = third[0].Substring(third[0].LastIndexOf(':') + 1).Trim();
                            }
                        }
                    }
                }
                // The pool name is inserted as a bracketed identifier into the statement.
                sql += $" (SERVICE_OBJECTIVE = ELASTIC_POOL(name = [{elasticPoolName.Replace("]", "]]")}]));";
            }

            // vytvoříme spojení k master databázi
            // CREATE DATABASE has to run from master, not from the database the application
            // normally uses.
            return _databaseAccess.ExecuteSQLNoResult(sql, useMaster: true);
        }

        /// <summary>
        /// Drops the named database only if it exists, using one conditional batch on master, so a
        /// missing database is not an error. Setting SINGLE_USER WITH ROLLBACK IMMEDIATE first
        /// rolls back and disconnects other sessions, because DROP DATABASE fails while the
        /// database is in use.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DatabaseTools, ACL_AccessLevel.Update)]
        public bool DropCyritiaLocalDatabase(string dbName)
        {
            // The name appears in two forms. In the existence check it is a string literal, so '
            // is doubled. In ALTER and DROP it is a bracketed identifier, so ] is doubled.
            string quotedName = dbName?.Replace("'", "''");
            string bracketedName = dbName?.Replace("]", "]]");

            string sql = $"IF (EXISTS (SELECT name FROM master.dbo.sysdatabases " +
                                $"WHERE Name = '{quotedName}')) " +
                                $"BEGIN " +
                                $"ALTER DATABASE [{bracketedName}] SET SINGLE_USER WITH ROLLBACK IMMEDIATE; " +
                                $"DROP DATABASE [{bracketedName}] " +
                               $"END";


            // vytvoříme spojení k master databázi
            return _databaseAccess.ExecuteSQLNoResult(sql, useMaster: true);
        }

        /// <summary>
        /// Returns the name of every database on the server, including the system databases that
        /// sys.databases lists.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DatabaseTools, ACL_AccessLevel.Read)]
        public List<string> GetDatabases()
        {
            List<string> names = new List<string>();
            string sql = @"SELECT name FROM sys.databases";

            // vytvoříme spojení k master databázi
            DataSet ds = _databaseAccess.ExecuteSQLDataSet(sql, useMaster: true);

            // Assumes the first result table holds the rows; a null DataSet or no tables
            // throws here.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // The cast assumes that each name is a non-null string.
                names.Add((string)row["name"]);
            }

            return names;
        }

        /// <summary>
        /// Matches the exact name in master's sysdatabases, and escapes the name by doubling single
        /// quotes.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DatabaseTools, ACL_AccessLevel.Read)]
        public bool? DatabaseExist(string dbName)
        {
            string sql = "SELECT count(*) FROM master.dbo.sysdatabases " +
                $"WHERE Name = '{dbName?.Replace("'", "''")}'";

            // vytvoříme spojení k master databázi
            // count(*) is 0 or 1 for an exact name; the helper turns it into a nullable bool,
            // so null stands for an unreadable result.
            return Util.CheckForNullableBool(_databaseAccess.ExecuteSQLScalar(sql, useMaster: true));
        }

        /// <summary>
        /// Counts base tables (not views) in the current database rather than in master. Returns
        /// null when the count cannot be read as an integer; otherwise, for example, a count of 0
        /// gives false and a count of 3 gives true.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DatabaseTools, ACL_AccessLevel.Read)]
        public bool? ContainsTables()
        {
            string sql = @"select COUNT(*) from INFORMATION_SCHEMA.TABLES where TABLE_TYPE = 'BASE TABLE'";

            int? tableCount = Util.CheckForNullableInteger(_databaseAccess.ExecuteSQLScalar(sql));

            if (tableCount == null)
            {
                return null;
            }

            return tableCount > 0;
        }

        /// <summary>
        /// Runs a trivial batch that switches to master and selects 1. The result is the helper's
        /// success flag, not the selected value.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DatabaseTools, ACL_AccessLevel.Read)]
        public bool IsLocalHostDatabaseAvailable()
        {
            StringBuilder sql = new StringBuilder();

            sql.AppendLine("use master");
            sql.AppendLine("select 1");

            return _databaseAccess.ExecuteSQLNoResult(sql.ToString(), 1, true);
        }

        [MethodAccess(AOB_AccessObject.DatabaseTools, ACL_AccessLevel.Read)]
        public bool ValidateDatabaseConnection()
        {
            // Opens and then closes a raw SqlConnection outside the database access helper, with a
            // three-second connect timeout added to the configured string. Any exception,
            // including one from a malformed connection string, gives false.
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection())
                {
                    sqlConnection.ConnectionString = _connectionSettings.ConnectionString +
                        ";Connection timeout=3";
                    sqlConnection.Open();
                    sqlConnection.Close();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        [MethodAccess(AOB_AccessObject.DatabaseTools, ACL_AccessLevel.Read)]
        public List<string> GetTables()
        {
            List<string> response = new List<string>();
            // sp_tables returns tables, views and system tables. The timeout is 7200 seconds,
            // which is two hours.
            DataSet ds = _databaseAccess.ExecuteSQLDataSet("sp_tables",
                timeoutSeconds: 7200);

            // A missing or empty result gives an empty list rather than an exception.
            if (Util.DataSetEmpty(ds))
            {
                return response;
            }

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Only rows typed TABLE are kept, so views and system tables are left out.
                if ((string)row["TABLE_TYPE"] == "TABLE")
                {
                    response.Add((string)row["TABLE_NAME"]);
                }
            }

            return response;
        }

        /// <summary>
        /// Returns one entry per column of each user table, leaving out shipped tables and
        /// sysdiagrams. On any exception it logs the error and returns null, while a database with
        /// no tables gives an empty list.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DatabaseTools, ACL_AccessLevel.Read)]
        public List<TableColumnInfo>? GetTablesAndColumns()
        {
            try
            {
                List<TableColumnInfo> response = new List<TableColumnInfo>();

                // type_name(system_type_id) reports the base system type, so a column of an alias
                // type shows its underlying type. Rows are ordered by table name and then by
                // column name.
                string sql = "select sys.tables.name AS TABLE_NAME, sys.columns.name AS COLUMN_NAME, type_name(sys.columns.system_type_id) as DATA_TYPE from sys.tables join sys.columns on sys.tables.object_id = sys.columns.object_id where sys.tables.type = 'U' and sys.tables.is_ms_shipped = 0 and sys.tables.name <> 'sysdiagrams' order by sys.tables.name, sys.columns.name";

                DataSet ds = _databaseAccess.ExecuteSQLDataSet(sql, timeoutSeconds: 7200);

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    TableColumnInfo tableColumnInfo = new TableColumnInfo();
                    tableColumnInfo.TableName = (string)row["TABLE_NAME"];
                    tableColumnInfo.ColumnName = (string)row["COLUMN_NAME"];
                    tableColumnInfo.DataType = (string)row["DATA_TYPE"];

                    response.Add(tableColumnInfo);
                }

                return response;
            }
            catch(Exception exception)
            {
                _cyritiaLogger.LogError(exception);
                return null;
            }
        }


        /// <summary>
        /// Builds a map from table name to column name to maximum length for varchar columns,
        /// limited to one table when tableName is given. On an exception it logs the error and
        /// returns whatever was collected so far, so the result is never null.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DatabaseTools, ACL_AccessLevel.Read)]
        public Dictionary<string, Dictionary<string, int>> GetTableColumnSizes(string tableName)
        {
            Dictionary<string, Dictionary<string, int>> collection =
                new Dictionary<string, Dictionary<string, int>>();

            try
            {
                string sql = "select column_name, character_maximum_length, table_name from information_schema.columns where data_type = 'varchar'";

                // A null or empty tableName reads varchar columns from every table.
                if (!string.IsNullOrEmpty(tableName))
                {
                    sql += "and table_name = '" + tableName.Replace("'", "''") + "'";
                }

                DataSet ds = _databaseAccess.ExecuteSQLDataSet(sql, timeoutSeconds: 7200);

                if (Util.DataSetEmpty(ds))
                {
                    return collection;
                }


                // Table and column names are lowercased. Rows (Orders, Note, 200) and (ORDERS,
                // Code, 10) therefore both end up under "orders", as {"note": 200, "code": 10}.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // datová tabulka
                    string dataTableName = ((string)row["table_name"]).ToLower();

                    // název sloupce
                    string columnName = ((string)row["column_name"]).ToLower();

                    // délka
                    int length = (int)row["character_maximum_length"];

                    // dejme tam tu tabulku
                    if (!collection.TryGetValue(dataTableName, out Dictionary<string, int>? columns))
                    {
                        // založíme kolekci
                        columns = new Dictionary<string, int>();
                        // The first column seen for a table creates that table's inner dictionary.
                        collection[dataTableName] = columns;
                    }

                    // Assigning by index means a repeated table and column pair overwrites the
                    // earlier length instead of throwing.
                    columns[columnName] = length;
                }

                return collection;
            }
            catch (Exception exception)
            {
                _cyritiaLogger.LogError(exception);
                return collection;
            }
        }
    }
}
