/*
 * Helpers for SQL Server command calls: binding parameters, converting times between a given time
 * zone and UTC, and writing a command out as an exec script for logs. AddParameters turns a flat
 * name/value array into SqlParameters and converts date-times to UTC on the way in.
 * AdjustTimeZoneToLocalTime converts the DateTime columns of a returned DataSet back from UTC.
 * GetStoredProcedureCall supplies the command text used by both LogDatabaseError and
 * ExecutedCommandInformation. The static settings and the static event are shared by every
 * instance in the process.
 */
using Microsoft.Data.SqlClient;

using NodaTime;
namespace Cyritia.Main.Utility.Database
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Linq;
    using System.Text;

    public class DatabaseAccess
    {
        protected readonly ICyritiaLogger _cyritiaLogger;

        public DatabaseAccess(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }

        public delegate void ExcecuteCommandLog(ExecutedCommandInformation c);

        /// <summary>
        /// The event is static, so a subscriber receives commands from every DatabaseAccess
        /// instance. It is raised only through AddExecutedCommand.
        /// </summary>
        public static event ExcecuteCommandLog? ExcecuteCommandLogEvent;

        public static bool LogExecutedCommands { get; set; } = false;

        /// <summary>
        /// Null means no duration threshold is set. SetupDatabaseOutputDebug fills it from the
        /// command line.
        /// </summary>
        public static int? WriteExecutedCommandsToConsoleIfDurationGreaterThan { get; set; } = null;

        public static void SetupDatabaseOutputDebug(ArgumentParser ap)
        {
            // Nothing changes unless the switch is present. An integer value becomes the
            // threshold. A value that won't parse sets Util.TimeOutputDebugLevel to 0 and leaves
            // the threshold as it was.
            if (ap.Contains("/databaseoutputifdurationgreaterthan"))
            {
                if (int.TryParse(ap.GetValue("/databaseoutputifdurationgreaterthan"), out int t))
                {
                    WriteExecutedCommandsToConsoleIfDurationGreaterThan = t;
                    Console.WriteLine($"Console output for database queries with duration over {t}");
                }
                else
                {
                    Util.TimeOutputDebugLevel = 0;
                    Console.WriteLine($"No console output for database queries");
                }
            }
        }

        protected static void AddExecutedCommand(ExecutedCommandInformation c)
        {
            // The null-conditional invoke does nothing when no handler is subscribed.
            ExcecuteCommandLogEvent?.Invoke(c);
        }

        private static readonly char[] separator = new char[]{'='};
        /// <summary>
        /// keyValueList alternates names and values, for example ("Id", 5, "Note=text", s). It must
        /// have even length, because each name is followed by its value. outputParameterName, when
        /// given, marks a matching pair as output or adds an Int output parameter.
        /// </summary>
        protected void AddParameters(SqlCommand cmd, TimeZoneInfo timeZoneInfo, string outputParameterName, params object[] keyValueList)
        {
            for (int p = 0; p < keyValueList.Length; p++)
            {
                string key = keyValueList[p].ToString();
                // Advancing p here, as well as in the loop header, moves the loop two entries per
                // pair.
                p++;

                object? value = keyValueList[p];

                SqlParameter? param = null;
                // A name of the form "name=kind" chooses the SQL type explicitly. Only the part
                // before the first '=' becomes the parameter name, and only the next part is read
                // as the kind. Typed pairs skip the UTC conversion and trimming done in the else
                // branch. For example, "Photo=image" adds @Photo as Image.
                if (key.Contains('='))
                {
                    string[] a = key.Split(separator);
                    // The kind is lowercased before matching, so "Text" and "TEXT" select the same
                    // case.
                    switch (a[1].ToLower())
                    {
                        case "nullifemptynotrim":
                            param = new SqlParameter(parameterName: "@" + a[0], dbType: SqlDbType.VarChar);
                            // Null, any non-string value and the empty string all become NULL.
                            // Other strings are bound as they are, with no trimming.
                            if (value is not string s || s.Length == 0)
                            {
                                param.Value = DBNull.Value;
                            }
                            else
                            {
                                param.Value = s;
                            }

                            cmd.Parameters.Add(param);
                            break;
                        case "text":
                            param = new SqlParameter(parameterName: "@" + a[0], dbType: SqlDbType.Text)
                            {
                                Value = DBNullIfNull(value),
                            };

                            cmd.Parameters.Add(param);
                            break;
                        case "image":
                            param = new SqlParameter(parameterName: "@" + a[0], dbType: SqlDbType.Image)
                            {
                                Value = DBNullIfNull(value),
                            };

                            cmd.Parameters.Add(param);
                            break;
                        case "varbinary":
                            param = new SqlParameter(parameterName: "@" + a[0], dbType: SqlDbType.VarBinary)
                            {
                                Value = DBNullIfNull(value),
                            };

                            cmd.Parameters.Add(param);
                            break;
                        case "variant":
                            param = new SqlParameter(parameterName: "@" + a[0], dbType: SqlDbType.Variant)
                            {
                                Value = DBNullIfNull(value),
                            };

                            cmd.Parameters.Add(param);
                            break;
                        default:
                            // This check runs on the kind before lowercasing, so the "tabletype:"
                            // prefix must be lowercase. For example, "Rows=tabletype:dbo.IdList"
                            // adds @Rows as Structured with TypeName "dbo.IdList".
                            if (a[1].StartsWith("tabletype:"))
                            {
                                param = new SqlParameter(parameterName: "@" + a[0], dbType: SqlDbType.Structured)
                                {
                                    TypeName = a[1]["tabletype:".Length..],
                                    Value = DBNullIfNull(value),
                                };

                                cmd.Parameters.Add(param);
                            }
                            else
                            {
                                // For any other kind, the suffix is removed from the name, and
                                // AddWithValue infers the type from the value.
                                param = cmd.Parameters.AddWithValue("@" + a[0], DBNullIfNull(value));
                            }
                            break;
                    }
                }
                else
                {
                    // Date-time values given in timeZoneInfo are converted to UTC before binding.
                    // ConvertTimeToUtc returns null, midnight values and values for the UTC zone
                    // unchanged.
                    if (value is DateTime?)
                    {
                        value = ConvertTimeToUtc((DateTime?)value, timeZoneInfo);
                    }
                    else if (value is DateTime dateTime)
                    {
                        value = ConvertTimeToUtc(dateTime, timeZoneInfo).Value;
                    }
                    else if (value is LocalTime localTime)
                    {
                        // NodaTime values are converted to types SqlClient can bind: LocalTime to
                        // a TimeSpan and LocalDate to a DateTime.
                        value = localTime.ToTimeSpan();
                    }
                    else if (value is LocalDate localDate)
                    {
                        value = localDate.ToDateTime();
                    }

                    // Untyped strings are trimmed at both ends. Null becomes DBNull.Value through
                    // DBNullIfNull.
                    if (value is string s1 && value != null)
                    {
                        param = cmd.Parameters.AddWithValue("@" + key, s1.Trim());
                    }
                    else
                    {
                        param = cmd.Parameters.AddWithValue("@" + key, DBNullIfNull(value));
                    }
                }

                if (param != null)
                {
                    // key still holds any "=kind" suffix, so only pairs given without a suffix can
                    // be marked as output.
                    if (!string.IsNullOrEmpty(outputParameterName) && key == outputParameterName)
                    {
                        param.Direction = ParameterDirection.Output;
                    }
                }
            }

            // An Int output parameter is added when a name is given, unless a pair with that name
            // was added above.
            if (!string.IsNullOrEmpty(outputParameterName) && !cmd.Parameters.Contains("@" + outputParameterName))
            {
                SqlParameter outputParam = new SqlParameter(parameterName: "@" + outputParameterName, dbType: SqlDbType.Int)
                {
                    Direction = ParameterDirection.Output,
                    Value = 0,
                };
                cmd.Parameters.Add(outputParam);
            }
        }
        /// <summary>
        /// Converts a UTC value into timeZoneInfo. Null returns null. A value at exactly 00:00:00
        /// is treated as a plain date and never shifted, so date-only values keep their day. For
        /// example, 14:30 UTC in a zone at UTC+2 becomes 16:30.
        /// </summary>
        public virtual DateTime? ConvertTimeFromUtc(DateTime? date, TimeZoneInfo timeZoneInfo)
        {
            if (!date.HasValue)
            {
                return null;
            }

            // Debug.Assert is checked only in Debug builds.
            Debug.Assert(date.Value.Kind == DateTimeKind.Utc, "Times are always expected to be in UTC at this point in the code");

            if (date.Value.Date == date.Value)
            {
                return date;
            }

            if (timeZoneInfo == TimeZoneInfo.Utc)
            {
                return date;
            }

            DateTime result = TimeZoneInfo.ConvertTimeFromUtc(date.Value, timeZoneInfo);

            return result;
        }
        /// <summary>
        /// The reverse of ConvertTimeFromUtc, with the same pass-through cases: null, exact
        /// midnight and the UTC zone. For example, 16:30 in a UTC+2 zone becomes 14:30 UTC.
        /// </summary>
        public virtual DateTime? ConvertTimeToUtc(DateTime? date, TimeZoneInfo timeZoneInfo)
        {
            if (!date.HasValue)
            {
                return null;
            }

            if (date.Value.Date == date.Value)
            {
                return date;
            }

            if (timeZoneInfo == TimeZoneInfo.Utc)
            {
                return date;
            }

            // TimeZoneInfo.ConvertTimeToUtc throws when a Local or Utc Kind disagrees with the
            // source zone. Resetting the Kind to Unspecified makes the value be read as time in
            // timeZoneInfo.
            date = DateTime.SpecifyKind(date.Value, DateTimeKind.Unspecified);
            DateTime result = TimeZoneInfo.ConvertTimeToUtc(date.Value, timeZoneInfo);

            Debug.Assert(result.Kind == DateTimeKind.Utc, "Times are always expected to be in UTC at this point in the code");

            return result;
        }

        /// <summary>
        /// Rewrites, in place, every non-null DateTime cell in every table from UTC to
        /// timeZoneInfo. A null dataset, a null zone or the UTC zone leaves the data unchanged.
        /// </summary>
        public void AdjustTimeZoneToLocalTime(DataSet ds, TimeZoneInfo timeZoneInfo)
        {
            if (ds == null || timeZoneInfo == null || timeZoneInfo == TimeZoneInfo.Utc)
            {
                return;
            }

            foreach (DataTable table in ds.Tables)
            {
                List<int> columns = GetDateTimeColumns(table);
                if (columns.Count == 0)
                {
                    continue;
                }

                // BeginLoadData turns off notifications, index maintenance and constraints while
                // cells are overwritten. EndLoadData turns them back on.
                table.BeginLoadData();

                foreach (DataRow row in table.Rows)
                {
                    foreach (int c in columns)
                    {
                        if (row[c] != DBNull.Value)
                        {
                            row[c] = ConvertTimeFromUtc((DateTime)row[c], timeZoneInfo);
                        }
                    }
                }

                table.EndLoadData();
            }
        }

        /// <summary>
        /// Collects the index of each column whose DataType is exactly DateTime. An empty list lets
        /// the caller skip the table.
        /// </summary>
        private static List<int> GetDateTimeColumns(DataTable dt)
        {
            List<int> cols = new List<int>();

            for (int c = 0; c < dt.Columns.Count; c++)
            {
                if (dt.Columns[c].DataType == typeof(DateTime))
                {
                    cols.Add(c);
                }
            }

            return cols;
        }

        public static string GetStoredProcedureCall(SqlCommand cmd)
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder createTableStringBuilder = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();

            sb.AppendLine("exec " + cmd.CommandText);

            for (int i = 0; i < cmd.Parameters.Count; i++)
            {
                SqlParameter param = cmd.Parameters[i];
                sb.Append(param.ParameterName + "=");

                if (param.Value == DBNull.Value)
                {
                    sb.Append("NULL");
                }
                else if (param.Value is DataTable)
                {
                    DataTable? dt = param.Value as DataTable;
                    createTableStringBuilder.AppendLine($"DECLARE {param.ParameterName} {param.TypeName};");

                    // Only tables with an XXX_Id column are filled in. The argument becomes the
                    // declared variable itself, giving "@P=@P". Each row's XXX_Id becomes one
                    // "(value)" in a single INSERT. A table without that column leaves nothing
                    // after '='.
                    if (dt.Columns.Contains("XXX_Id"))
                    {
                        sb.Append(param.ParameterName + "");

                        if (dt.Rows.Count > 0)
                        {
                            string values = string.Join(',', dt.Rows.Cast<DataRow>().Select(r => string.Format("({0})", r["XXX_Id"])));

                            string insertCommand = $"INSERT INTO {param.ParameterName} VALUES {values};";

                            sb2.AppendLine(insertCommand);
                            sb2.AppendLine();
                        }
                    }
                }
                else if (param.Value is DateTime)
                {
                    // DateTime values are written as 'yyyy-MM-dd HH:mm:ss', which drops fractions
                    // of a second. Because this branch comes first, the SqlDbType.DateTime branch
                    // below only sees non-DateTime values.
                    sb.Append("'" + ((DateTime)param.Value).ToString("yyyy-MM-dd HH:mm:ss") + "'");
                }
                else if (param.SqlDbType == SqlDbType.VarChar || param.SqlDbType == SqlDbType.NVarChar)
                {
                    sb.Append("'" + param.Value?.ToString() + "'");
                }
                else if (param.SqlDbType == SqlDbType.DateTime)
                {
                    sb.Append("'" + param.Value?.ToString() + "'");
                }
                else if (param.SqlDbType == SqlDbType.Decimal)
                {
                    // Invariant formatting always writes the decimal separator as '.', whatever
                    // the current culture.
                    sb.Append(((decimal)param.Value).ToString(provider: System.Globalization.NumberFormatInfo.InvariantInfo));
                }
                else
                {
                    // Other values, such as ints and bools, go through
                    // StringBuilder.Append(object), which writes their ToString().
                    sb.Append(param.Value);
                }

                if (i != cmd.Parameters.Count - 1)
                {
                    sb.AppendLine(",");
                }
                else
                {
                    sb.AppendLine("");
                }
            }

            createTableStringBuilder.AppendLine();

            return createTableStringBuilder.ToString() + sb2.ToString() + sb.ToString();
        }

        /// <summary>
        /// Builds one message from three parts: the rendered command when cmd is given, an
        /// "OFF_Id=" line when OFF_Id is given, and Util.AppendException's text for a new
        /// Exception. That exception's message is the current call stack and its inner exception is
        /// e. The message is logged only when logError is true and is returned either way.
        /// </summary>
        protected string LogDatabaseError(int? OFF_Id, Exception e, SqlCommand cmd, bool logError = true)
        {
            StringBuilder sb = new StringBuilder();
            if (cmd != null)
            {
                sb.AppendLine(GetStoredProcedureCall(cmd));
            }

            if (OFF_Id != null)
            {
                sb.Append(value: "OFF_Id=");
                sb.AppendLine(OFF_Id.Value.ToString());
            }

            sb.AppendLine(Util.AppendException(new Exception(Environment.StackTrace, e)));
            string message = sb.ToString();
            if (logError)
            {
                _cyritiaLogger.LogError(e, message);
            }
            return message;
        }

        /// <summary>
        /// SqlClient doesn't send a parameter whose Value is null, so null is mapped to
        /// DBNull.Value to send SQL NULL. The method is virtual, so subclasses can override it.
        /// </summary>
        public virtual object DBNullIfNull(object o)
        {
            if (o == null)
            {
                return DBNull.Value;
            }

            return o;
        }
    }
}
