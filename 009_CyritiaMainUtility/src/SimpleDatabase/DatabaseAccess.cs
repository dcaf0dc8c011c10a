/*
 * Runs stored procedures and plain SQL against one connection string, opening a fresh connection
 * for every call and closing it in a finally block. Each Execute method builds a SqlCommand, turns
 * a flat name/value array into parameters with AddParameters, and runs the work through
 * ExecuteStatement, which repeats it after lock exhaustion, deadlock or timeout errors. Failures
 * are written out through LogDatabaseError and reported to the caller as null or false rather than
 * thrown. The NullIfZeroOrEmpty helpers map default-looking values to null, which AddParameters
 * then sends as DBNull.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Xml;
using Mindscape.Raygun4Net.AspNetCore;

namespace Cyritia.Main.Utility.SimpleDatabase
{
    public class DatabaseAccess
    {
        private readonly string _connectionString;

        public DatabaseAccess(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Makes up to retries attempts and swallows every exception, returning null when all fail;
        /// the Execute methods pass 1, and a null here surfaces later as an execution error that
        /// gets logged.
        /// </summary>
        public SqlConnection OpenConnection(int retries)
        {
            var count = 0;
            while (count++ < retries)
            {
                try
                {
                    //uses connection pool as standard
                    var dbc = new SqlConnection {ConnectionString = _connectionString};
                    dbc.Open();
                    return dbc;
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Tolerates null and swallows any exception, so it never throws out of the finally blocks
        /// that call it.
        /// </summary>
        public void CloseConnection(SqlConnection dbc)
        {
            try
            {
                dbc?.Close();
                dbc?.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This and the next three overloads forward with a timeout of 30000 and three timeout
        /// retries.
        /// </summary>
        protected DataSet ExecuteDataSet(string storedProcedureName, params object[] keyValueList)
        {
            return ExecuteDataSet(30000, 3, storedProcedureName, keyValueList);
        }

        protected object ExecuteScalar(string storedProcedureName, params object[] keyValueList)
        {
            return ExecuteScalar(30000, 3, storedProcedureName, keyValueList);
        }

        protected bool ExecuteNonQuery(string storedProcedureName, params object[] keyValueList)
        {
            return ExecuteNonQuery(30000, 3, storedProcedureName, keyValueList);
        }

        protected string ExecuteXmlReader(string storedProcedureName, params object[] keyValueList)
        {
            return ExecuteXmlReader(30000, 3, storedProcedureName, keyValueList);
        }

        /// <summary>
        /// Fills a new DataSet through a SqlDataAdapter and returns it, or null on any exception.
        /// The connection is closed in finally after Fill has read every row, so the returned
        /// DataSet no longer needs it.
        /// </summary>
        protected DataSet ExecuteDataSet(int? timeout, int numberOfRetriesOnTimeout, string storedProcedureName, params object[] keyValueList)
        {
            var da = new SqlDataAdapter();
            var ds = new DataSet();
            var timeNow1 = Environment.TickCount;
            using (var cmd = new SqlCommand())
            {
                SqlConnection dbc = null;
                try
                {
                    dbc = OpenConnection(1);
                    cmd.Connection = dbc;
                    cmd.CommandType = CommandType.StoredProcedure;
                    if (timeout.HasValue)
                    {
                        cmd.CommandTimeout = timeout.Value;
                    }
                    cmd.CommandText = storedProcedureName;
                    AddParameters(cmd, null, keyValueList);
                    da.SelectCommand = cmd;
                    ExecuteStatement(numberOfRetriesOnTimeout,
                        () => da.Fill(ds)
                    );

                    var timeNow2 = Environment.TickCount;
                    return ds;
                }
                catch (ThreadAbortException)
                {
                    return null;
                }
                catch (Exception e)
                {
                    LogDatabaseError(storedProcedureName, e, cmd);
                    return null;
                }
                finally
                {
                    CloseConnection(dbc);
                }
            }
        }

        /// <summary>
        /// Returns the first column of the first row. ADO.NET gives null for an empty result and
        /// DBNull.Value for a NULL cell, so null here means either an empty result or an error.
        /// </summary>
        protected object ExecuteScalar(int? timeout, int numberOfRetriesOnTimeout, string storedProcedureName, params object[] keyValueList)
        {
            using (var cmd = new SqlCommand())
            {
                SqlConnection dbc = null;
                try
                {
                    dbc = OpenConnection(1);
                    cmd.Connection = dbc;
                    cmd.CommandType = CommandType.StoredProcedure;
                    if (timeout.HasValue)
                    {
                        cmd.CommandTimeout = timeout.Value;
                    }
                    cmd.CommandText = storedProcedureName;
                    AddParameters(cmd, null, keyValueList);
                    return ExecuteStatement(numberOfRetriesOnTimeout,
                        () => cmd.ExecuteScalar()
                    );
                }
                catch (ThreadAbortException)
                {
                    return null;
                }
                catch(Exception e)
                {
                    LogDatabaseError(storedProcedureName, e, cmd);
                    return null;
                }
                finally
                {
                    CloseConnection(dbc);
                }
            }
        }

        /// <summary>
        /// Returns true once the statement completes and false on any error; the affected-row count
        /// is discarded.
        /// </summary>
        protected bool ExecuteNonQuery(int? timeout, int numberOfRetriesOnTimeout, string storedProcedureName, params object[] keyValueList)
        {
            using (var cmd = new SqlCommand())
            {
                SqlConnection dbc = null;
                try
                {
                    dbc = OpenConnection(1);
                    cmd.Connection = dbc;
                    cmd.CommandType = CommandType.StoredProcedure;
                    if (timeout.HasValue)
                    {
                        cmd.CommandTimeout = timeout.Value;
                    }
                    cmd.CommandText = storedProcedureName;
                    AddParameters(cmd, null, keyValueList);
                    ExecuteStatement(numberOfRetriesOnTimeout,
                        () => cmd.ExecuteNonQuery()
                    );
                    return true;
                }
                catch (ThreadAbortException)
                {
                    return false;
                }
                catch (Exception e)
                {
                    LogDatabaseError(storedProcedureName, e, cmd);
                    return false;
                }
                finally
                {
                    CloseConnection(dbc);
                }
            }
        }

        /// <summary>
        /// Returns each top-level element of the command's XML result as outer XML on its own line,
        /// or null on error; the whole result is read before finally closes the connection.
        /// </summary>
        protected string ExecuteXmlReader(int? timeout, int numberOfRetriesOnTimeout, string storedProcedureName, params object[] keyValueList)
        {
            XmlReader reader = null;
            var storage = Environment.TickCount;
            using (var cmd = new SqlCommand())
            {
                SqlConnection dbc = null;
                try
                {
                    dbc = OpenConnection(1);
                    cmd.Connection = dbc;
                    cmd.CommandType = CommandType.StoredProcedure;
                    if (timeout.HasValue)
                    {
                        cmd.CommandTimeout = timeout.Value;
                    }
                    cmd.CommandText = storedProcedureName;
                    AddParameters(cmd, null, keyValueList);
                    reader = ExecuteStatement(numberOfRetriesOnTimeout,
                        () => cmd.ExecuteXmlReader());

                    var builder = new StringBuilder();
                    // The first Read moves onto the first node. ReadOuterXml both returns an
                    // element and moves past it, so only non-element nodes need an explicit Read;
                    // a result of <a/><b/> yields two lines.
                    reader.Read();
                    while (!reader.EOF)
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            builder.AppendLine(reader.ReadOuterXml());
                        }
                        else
                        {
                            reader.Read();
                        }
                    }

                    var timeNow = Environment.TickCount;
                    return builder.ToString();
                }
                catch (ThreadAbortException)
                {
                    return null;
                }
                catch (Exception e)
                {
                    LogDatabaseError(storedProcedureName, e, cmd);
                    return null;
                }
                finally
                {
                    CloseConnection(dbc);
                }
            }
        }

        /// <summary>
        /// Runs sql as plain command text with no parameters and logs failures with the SQL text in
        /// place of a procedure name.
        /// </summary>
        protected object ExecuteScalarSql(int? timeout, int numberOfRetriesOnTimeout, string sql)
        {
            using (var cmd = new SqlCommand())
            {
                SqlConnection dbc = null;
                try
                {
                    dbc = OpenConnection(1);
                    cmd.Connection = dbc;
                    cmd.CommandType = CommandType.Text;
                    if (timeout.HasValue)
                    {
                        cmd.CommandTimeout = timeout.Value;
                    }
                    cmd.CommandText = sql;
                    return ExecuteStatement(numberOfRetriesOnTimeout,
                        () => cmd.ExecuteScalar()
                    );
                }
                catch (ThreadAbortException)
                {
                    return null;
                }
                catch (Exception e)
                {
                    LogDatabaseError(sql, e, cmd);
                    return null;
                }
                finally
                {
                    CloseConnection(dbc);
                }
            }
        }

        protected void AddParameters(SqlCommand cmd, string outputParameterName, params object[] keyValueList)
        {
            for (var i = 0; i < keyValueList.Length; i++)
            {
                var name = keyValueList[i].ToString();
                var val = keyValueList[++i];
                SqlParameter p = null;

                if (name.Contains("="))
                {
                    var nameType = name.Split('=');
                    // Only the segment after the first '=' is used, lower-cased for the fixed
                    // cases; the tabletype: prefix below is matched case-sensitively.
                    switch (nameType[1].ToLower())
                    {
                        // VarChar with no trimming; a null, empty or non-string value is sent as
                        // DBNull, while whitespace-only strings pass unchanged.
                        case "nullifemptynotrim":
                            p = cmd.Parameters.Add("@" + nameType[0], SqlDbType.VarChar);
                            var s = val as string;
                            if (s == null || s.Length == 0)
                            {
                                p.Value = System.DBNull.Value;
                                break;
                            }
                            p.Value = s;
                            break;
                        case "text":
                            p = cmd.Parameters.Add("@" + nameType[0], SqlDbType.Text);
                            p.Value = DBNullIfNull(val);
                            break;
                        case "image":
                            p = cmd.Parameters.Add("@" + nameType[0], SqlDbType.Image);
                            p.Value = DBNullIfNull(val);
                            break;
                        case "varbinary":
                            p = cmd.Parameters.Add("@" + nameType[0], SqlDbType.VarBinary);
                            p.Value = DBNullIfNull(val);
                            break;
                        case "variant":
                            p = cmd.Parameters.Add("@" + nameType[0], SqlDbType.Variant);
                            p.Value = DBNullIfNull(val);
                            break;
                        default:
                            // For "Rows=tabletype:dbo.IdList" the parameter becomes a table-valued
                            // @Rows whose TypeName is dbo.IdList.
                            if (nameType[1].StartsWith("tabletype:"))
                            {
                                p = cmd.Parameters.Add("@" + nameType[0], SqlDbType.Structured);
                                p.TypeName = nameType[1].Substring("tabletype:".Length);
                                p.Value = DBNullIfNull(val);
                                break;
                            }
                            // An unknown type suffix is dropped and ADO.NET infers the type from
                            // the value.
                            p = cmd.Parameters.AddWithValue("@" + nameType[0], DBNullIfNull(val));
                            break;
                    }
                }
                else
                {
                    // Untyped string values are trimmed, so "  ab " is sent as "ab"; everything
                    // else goes through DBNullIfNull.
                    if (val is string && val != null)
                    {
                        p = cmd.Parameters.AddWithValue("@" + name, ((string)val).Trim());
                    }
                    else
                    {
                        p = cmd.Parameters.AddWithValue("@" + name, DBNullIfNull(val));
                    }
                }
                if (p != null && !string.IsNullOrEmpty(outputParameterName) && name == outputParameterName)
                {
                    p.Direction = ParameterDirection.Output;
                }
            }
            // When no entry supplied the output parameter, an Int output parameter with that name
            // and value 0 is appended.
            if (!string.IsNullOrEmpty(outputParameterName) && !cmd.Parameters.Contains("@" + outputParameterName))
            {
                var outputParameter = new SqlParameter("@" + outputParameterName, SqlDbType.Int)
                {
                    Direction = ParameterDirection.Output,
                    Value = 0
                };
                cmd.Parameters.Add(outputParameter);
            }
        }

        /// <summary>
        /// A SqlParameter whose Value is null is treated as not supplied, so null is swapped for
        /// DBNull.Value to send SQL NULL.
        /// </summary>
        private object DBNullIfNull(object o)
        {
            if (o == null)
            {
                return DBNull.Value;
            }
            return o;
        }

        /// <summary>
        /// Deadlock and lock-exhaustion errors share a budget of three runs with 500 ms pauses. A
        /// timeout instead resets the budget from numberOfRetriesOnTimeout, which is then
        /// decremented; with 3, the timeouts set budgets 3, 2, 1 and then 0, so the fourth timeout
        /// is rethrown. Any other exception propagates at once.
        /// </summary>
        protected TResult ExecuteStatement<TResult>(int numberOfRetriesOnTimeout, Func<TResult> statement)
        {
            var result = default(TResult);
            var numberOfAttempts = 3;
            while (numberOfAttempts > 0)
            {
                try
                {
                    result = statement();
                    numberOfAttempts = 0;
                }
                catch (SqlException ex)
                {
                    if (ex.Number == 1204) //lock resources exhausted
                    {
                        numberOfAttempts--;
                        if (numberOfAttempts <= 0) throw;
                        Thread.Sleep(500);
                        continue;
                    }
                    if (ex.Number == 1205) //deadlock
                    {
                        numberOfAttempts--;
                        if (numberOfAttempts <= 0) throw;
                        Thread.Sleep(500);
                        continue;
                    }
                    if (ex.Number == -2) //timeout
                    {
                        numberOfAttempts = numberOfRetriesOnTimeout--;
                        if (numberOfAttempts <= 0) throw;
                        Thread.Sleep(500);
                        continue;
                    }
                    throw;
                }
            }
            return result;
        }

        /// <summary>
        /// The value is converted to double, so a zero of any numeric type or the string "0" gives
        /// null; a value with no double conversion throws.
        /// </summary>
        protected object NullIfZeroOrEmpty(object value)
        {
            if (value == null || Convert.ToDouble(value) == 0.0)
            {
                return null;
            }
            return value;
        }

        protected object NullIfZeroOrEmpty(int checkValue)
        {
            if (checkValue == 0)
            {
                return null;
            }
            return checkValue;
        }

        protected object NullIfZeroOrEmpty(decimal checkValue)
        {
            if (checkValue == decimal.Zero)
            {
                return null;
            }
            return checkValue;
        }

        /// <summary>
        /// Despite the name, only a missing value becomes null; false is kept.
        /// </summary>
        protected object NullIfZeroOrEmpty(bool? checkValue)
        {
            if (!checkValue.HasValue)
            {
                return null;
            }
            return checkValue;
        }

        /// <summary>
        /// CompareTo treats 0 and -0 as equal, so both become null.
        /// </summary>
        protected object NullIfZeroOrEmpty(float checkValue)
        {
            if (checkValue.CompareTo(0.0f) == 0)
            {
                return null;
            }
            return checkValue;
        }

        /// <summary>
        /// Convert.ToDateTime(null) yields DateTime.MinValue, so only that value maps to null.
        /// </summary>
        protected object NullIfZeroOrEmpty(DateTime value)
        {
            if (value == Convert.ToDateTime(null))
            {
                return null;
            }
            return value;
        }

        protected object NullIfZeroOrEmpty(DateTime? value)
        {
            if (value == null || value == Convert.ToDateTime(null))
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Only null and empty become null; a whitespace-only string is kept.
        /// </summary>
        protected object NullIfZeroOrEmpty(string value)
        {
            if (value == null || string.IsNullOrEmpty(value))
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Null, zero and negative values all become null.
        /// </summary>
        protected object NullIfZeroOrLessOrEmpty(int? value)
        {
            if (value == null || value <= 0)
            {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Builds one text from the call rendered from cmd and the exception wrapped in a new
        /// exception whose message is the current stack trace, so the log shows where logging
        /// happened as well as the original error. It then logs that text via Util.LogError and
        /// returns it.
        /// </summary>
        protected string LogDatabaseError(string storedProcedureName, Exception e, SqlCommand cmd)
        {
            var str = new StringBuilder();
            if (cmd != null)
            {
                str.AppendLine(Database.DatabaseAccess.GetStoredProcedureCall(cmd));
            }

            str.AppendLine(Util.AppendException(new Exception(Environment.StackTrace, e)));
            Util.LogError(new RaygunClient("YOUR_RAYGUN_API_KEY"), e, str.ToString(), false, false);
            return str.ToString();
        }
    }
}
