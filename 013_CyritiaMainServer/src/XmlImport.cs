/*
 * Supports data import by running raw SQL, resolving an office's default id for a table type, and
 * bulk loading rows from a file into a table. The raw SQL helpers forward to the injected database
 * access object, optionally inside a caller's transaction. GetOfficeDefault builds a T-SQL batch
 * from a table type taken from a column name and returns the selected scalar as a string.
 * BulkInsert reads the target table's column layout, then streams rows from a BCPFileReader into
 * SqlBulkCopy in batches of 1000 under one transaction, reporting progress through the database
 * access object's status events.
 */
using Microsoft.Data.SqlClient;
using System.Data;
using System.Text;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Server.Interfaces.Settings.Access;

namespace Cyritia.Main.Server
{
    public class XmlImport : IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        
        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }
        
        public XmlImport(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        public DataSet RunSqlDataset(string sql, SqlTransaction transaction)
        {
            // The three Run helpers pass the caller's transaction straight through, so they can
            // take part in a transaction the caller owns.
            return _databaseAccess.ExecuteSQLDataSet(sql, 7200, false, transaction);
        }
        
        public object RunSqlScalar(string sql, SqlTransaction transaction)
        {
            return _databaseAccess.ExecuteSQLScalar(sql, 7200, false, transaction);
        }
        
        public bool RunSqlNoResult(string sql, SqlTransaction transaction)
        {
            return _databaseAccess.ExecuteSQLNoResult(sql, 7200, true, false, transaction);
        }

        public string GetOfficeDefault(int OFF_Id, string columnName)
        {
            // The table type is the three characters before the last underscore: for "ABC_Id" the
            // underscore is at index 3, so Substring(0, 3) gives "ABC". A name with no underscore,
            // or with fewer than three characters before it, makes Substring throw.
            var tableType = columnName.Substring(columnName.LastIndexOf('_') - 3, 3);
            // The table type is pasted into the SQL text below, so every character must be a
            // letter or digit or an ArgumentException is thrown.
            foreach (var c in tableType)
            {
                if (!char.IsLetterOrDigit(c))
                {
                    throw new ArgumentException("Invalid column name: " + columnName, nameof(columnName));
                }
            }
            // The batch first looks for a column OFF_<type>_Id; if it exists, the office row's
            // value of that column is the result.
            var stb = new StringBuilder();
            stb.AppendLine("declare @id int");
            stb.AppendLine("declare @name varchar(50) ");
            stb.AppendLine("select\t@id = id");
            stb.AppendLine("from\tsyscolumns");
            stb.AppendLine("where\tname = 'OFF_" + tableType + "_Id'");
            // By default, the value is a property of the office
            stb.AppendLine("if @id is not null begin");
            stb.AppendLine("exec ('select OFF_" + tableType + "_Id FROM OFF_Office WHERE OFF_Id = " +
                           OFF_Id.ToString() + "')");
            stb.AppendLine("end");
            // If we don't have the property of the office, we look for a default setting
            stb.AppendLine("else begin");
            stb.AppendLine("select\t@id = id,");
            stb.AppendLine("@name = name");
            stb.AppendLine("from\tsysobjects ");
            // The lookup picks up an object whose name starts with the table type, and its name is
            // kept in @name for the dynamic select further down.
            stb.AppendLine("where\tname like '" + tableType + "_%'");
            // Re-assigns @id. If the column is missing it becomes null, so the check
            // below fails.
            stb.AppendLine("select\t@id = (select id");
            stb.AppendLine("from\tsyscolumns");
            stb.AppendLine("where\tid = @id ");
            stb.AppendLine("and\t\tname = '" + tableType + "_Default')");
            stb.AppendLine("if @name is not null and @id is not null begin");
            // When both the table and its <type>_Default column exist, the id of the row flagged
            // as default for the office is selected; otherwise the batch returns 0.
            stb.AppendLine("exec ('select " + tableType + "_Id from ' + @name + ' WHERE OFF_Id=" +
                           OFF_Id.ToString() + " AND " + tableType + "_Default=1') ");
            stb.AppendLine("end");
            stb.AppendLine("else begin");
            stb.AppendLine("select 0");
            stb.AppendLine("end");
            stb.AppendLine("end");

            // The scalar is turned into text with Convert.ToString, so an id such as 42 comes back
            // as "42".
            return Convert.ToString(_databaseAccess.ExecuteSQLScalar(stb.ToString(), 7200, false, null));
        }

        /// <summary>
        /// Returns true only after every row has been written and the transaction committed; any
        /// exception or an unavailable connection returns false.
        /// </summary>
        public bool BulkInsert(string path, string table)
        {
            BCPFileReader BCPFR = null;
            DataSet bulk;
            DataTable dataTable;
            SqlConnection conn = null;
            SqlTransaction st;

            try
            {
                var quotedTable = QuoteTableName(table);
                // The WHERE 1=2 query returns no rows but gives the table's columns, which the
                // file reader uses as the layout for the rows it parses.
                bulk = _databaseAccess.ExecuteSQLDataSet("SELECT * FROM " + quotedTable + " WHERE 1=2", 7200, false, null);
                BCPFR = new BCPFileReader(path, bulk.Tables[0]);
                conn = _databaseAccess.AcquireDatabaseConnection(false, false);
                if (conn == null)
                {
                    return false;
                }

                // All batches go through one transaction, so rows are kept only if the loop
                // reaches the commit.
                st = conn.BeginTransaction();
                // KeepIdentity makes SqlBulkCopy keep identity values from the file instead of
                // letting the server generate new ones.
                using (var SBC = new SqlBulkCopy(conn, SqlBulkCopyOptions.KeepIdentity, st))
                {
                    SBC.NotifyAfter = 1000;
                    SBC.DestinationTableName = quotedTable;
                    while (true)
                    {
                        // Reads up to 1000 rows per pass; a pass that reads zero rows ends the
                        // load by committing and returning true.
                        dataTable = BCPFR.ReadData(1000);
                        if (BCPFR.RowsRead == 0)
                        {
                            st.Commit();
                            return true;
                        }

                        if (BCPFR.RowsRead > 0)
                        {
                            SBC.WriteToServer(dataTable);
                        }

                        // Progress reports the running total, e.g. after three full batches the
                        // message says 3000 lines loaded.
                        _databaseAccess.OnNewStatus(table + " " + BCPFR.TotalRowsRead.ToString() +
                                            " lines loaded",
                            false);
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is stored as the latest error and also raised as an
                // error status.
                _databaseAccess.LatestErrorMessage = ex.ToString();
                _databaseAccess.OnNewStatus(ex.ToString(), true);
                return false;
            }
            finally
            {
                // The finally block disposes the reader and releases the connection on every exit
                // path, including the early return on a null connection.
                BCPFR?.Dispose();
                if (conn != null)
                {
                    _databaseAccess.ReleaseDatabaseConnection(conn);
                }
            }
        }

        /// <summary>
        /// Brackets each dot-separated part of a table name: "dbo.Orders" becomes "[dbo].[Orders]",
        /// and a part already in brackets is unwrapped first so "[dbo].[Orders]" comes out the
        /// same.
        /// </summary>
        private static string QuoteTableName(string table)
        {
            var parts = table.Split('.');
            for (var i = 0; i < parts.Length; i++)
            {
                var part = parts[i].Trim();
                if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
                {
                    // Removing the outer brackets also turns escaped "]]" back into "]" so it is
                    // not doubled twice in the next step.
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                }
                // Any "]" inside a part is doubled, so "My]Table" becomes "[My]]Table]".
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }
    }
}
