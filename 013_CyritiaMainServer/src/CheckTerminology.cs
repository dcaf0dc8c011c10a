/*
 * Runs schema queries against a SQL Server database through the injected database access object
 * and returns the results. Each public method carries a MethodAccess attribute giving the database
 * object and the access level it needs. Listing tables, reading a table's columns and reading
 * procedure text are lookups. ExecuteSQL runs the caller's text unchanged.
 */
using Cyritia.Main.Utility;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using System;
using System.Data;
using System.Linq;
using System.Text;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server
{
    public class CheckTerminology : ICheckTerminology, IDatabaseAccesssProperty
    {
        protected readonly ICyritiaLogger _cyritiaLogger;
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess { get => _databaseAccess; }


        public CheckTerminology(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _cyritiaLogger = cyritiaLogger;
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.Database, ACL_AccessLevel.Read)]
        public DataSet GetTables()
        {
            // The filter xtype 'U' keeps only user tables, sorted by name.
            return _databaseAccess.ExecuteSQLDataSet("SELECT * from sysobjects where xtype ='U' order by name", 7200);
        }

        [MethodAccess(AOB_AccessObject.Database, ACL_AccessLevel.Read)]
        public DataSet GetTableData(string tablename)
        {
            StringBuilder sql = new StringBuilder();
            // Returns one row per column in column_id order. The LEFT JOIN keeps columns that are
            // in no foreign key, so those get a count of 0, and a column used in two foreign keys
            // gets 2.
            sql.AppendLine("SELECT c.name, system_type_id, is_nullable, COUNT(sfc.constraint_object_id) AS foreignKeyCount");
            sql.AppendLine("FROM sys.columns c");
            sql.AppendLine("LEFT OUTER JOIN sys.foreign_key_columns sfc ON sfc.parent_object_id = c.object_id AND sfc.parent_column_id = c.column_id " );
            // Single quotes in the name are doubled so the whole name stays inside the string
            // literal.
            sql.AppendLine($"WHERE object_id = OBJECT_ID('{tablename?.Replace("'", "''")}')");
            sql.AppendLine("GROUP BY c.name, system_type_id, is_nullable, c.column_id");
            sql.AppendLine("ORDER BY c.column_id");

            return _databaseAccess.ExecuteSQLDataSet(sql.ToString(), 7200);
        }


        [MethodAccess(AOB_AccessObject.Database, ACL_AccessLevel.Read)]
        public string GetStoredProcedure(string name)
        {
            try {
                DataSet dataSet = _databaseAccess.ExecuteSQLDataSet("EXEC sp_helptext '" + name?.Replace("'", "''") + "'", 7200);
                StringBuilder sb = new StringBuilder();
                // sp_helptext returns the definition split across rows, and they are joined in
                // order with no separator.
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    sb.Append((string)row[0]);
                }
                return sb.ToString();
            }
            catch (Exception ex) {
                _cyritiaLogger.LogError(ex, "");
                return null;
            }
        }

        /// <summary>
        /// Needs the Full access level because the SQL text runs as given.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Database, ACL_AccessLevel.Full)]
        public DataSet ExecuteSQL(string sql)
        {
            return _databaseAccess.ExecuteSQLDataSet(sql, 7200);
        }
    }
}
