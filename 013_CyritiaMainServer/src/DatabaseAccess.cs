/*
 * Runs SQL Server stored procedures and raw SQL for the server, and sets up numbered copies of its
 * database. Each execute method either borrows the connection of a caller's transaction or opens
 * its own through AcquireDatabaseConnection and OpenConnection. Stored procedure calls also go
 * through ExecuteStatement, which retries lock, deadlock and timeout errors. Afterwards the method
 * releases only connections it opened itself, and outside a transaction it reports failure by
 * returning null or false. LatestErrorMessage is shared per instance and overwritten by each call.
 * SetupDatabaseCopyAndConnectionString must run before any queries so that later connections
 * target the copy; a static set and lock make each copy once per process.
 */
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using NodaTime;
using NodaTime.Serialization.JsonNet;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Utility;
using Cyritia.Main.Utility.Database;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;

namespace Cyritia.Main.Server
{
    [DoNotCopyAttribute]
    public partial class DatabaseAccess : Utility.Database.DatabaseAccess, IDatabaseAccess
    {
        #region Fields

        /// <summary>
        /// Static, so every DatabaseAccess in the process shares it.
        /// SetupDatabaseCopyAndConnectionString holds it only around the second existence check and
        /// the copy creation, so two instances asking for the same copy take turns.
        /// </summary>
        private static readonly Lock _lockObject = new();

        /// <summary>
        /// Names (original database name plus instance number) of the copies this process has
        /// created or reused. It is read once without the lock as a fast path and again under the
        /// lock, and it is written only under the lock. It lives only in memory, so a new process
        /// asks the server again through CreateDatabaseCopy.
        /// </summary>
        private static readonly HashSet<string> _createdDatabases = new();

        /// <summary>
        /// Source of every connection string used here. It is not readonly because
        /// CloneConnectionSettingsAndSetupForDatabaseCopy replaces it with a copy whose catalog is
        /// the instance database.
        /// </summary>
        private IConnectionSettings _connectionSettings;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Text of the latest failure. Successful opens, non-queries and raw SQL calls set it back
        /// to null. Because it is per instance, concurrent calls on one instance overwrite each
        /// other's value.
        /// </summary>
        public string LatestErrorMessage { get; set; }

        #endregion Properties

        #region Events

        /// <summary>
        /// Raised by the raw SQL methods when they fail, with the error flag set to true.
        /// </summary>
        public event EventHandler<NewStatusEventArgs> NewStatus;

        #endregion Events

        #region Methods

        public void OnNewStatus(string text, bool error)
        {
            // Exceptions thrown by subscribers are logged and swallowed, so a failing handler
            // cannot turn an already handled SQL error into a new exception for the caller.
            try
            {
                if (NewStatus != null)
                    NewStatus.Invoke(this, new NewStatusEventArgs(text, error));
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
            }
        }

        /// <summary>
        /// Opens a new SQL connection and begins a transaction on it.
        /// The caller is responsible for committing or rolling back and closing the transaction.
        /// </summary>
        /// <returns>The active transaction.</returns>
        /// <exception cref="InvalidOperationException">The connection could not be opened.</exception>
        public SqlTransaction OpenNewConnectionAndBeginTransaction()
        {
            // Always asks for a read-write connection. The connection is not closed here: it stays
            // open with the transaction until CommitTransactionAndCloseConnection or
            // RollbackTransactionAndCloseConnection runs.
            SqlConnection connection = AcquireDatabaseConnection(false);
            if (connection == null)
                throw new InvalidOperationException("Could not open a database connection to begin a transaction.");

            // Pass the returned transaction in ExecuteSettings.Transaction; the execute methods
            // then reuse its connection and never release it themselves.
            SqlTransaction transaction = connection.BeginTransaction(IsolationLevel.ReadCommitted);

            return transaction;
        }

        /// <summary>
        /// Commits the given transaction and closes its connection.
        /// </summary>
        /// <param name="transaction">The transaction obtained from OpenNewConnectionAndBeginTransaction.</param>
        /// <returns>True if the commit succeeded; false if an error occurred and the transaction was rolled back.</returns>
        public bool CommitTransactionAndCloseConnection(SqlTransaction transaction)
        {
            // The connection is captured before committing because SqlTransaction.Connection
            // becomes null once the transaction is committed or rolled back, and the finally block
            // still needs it.
            SqlConnection connection = transaction.Connection;
            try
            {
                transaction.Commit();
                return true;
            }
            catch (Exception exc)
            {
                // A failed commit is followed by a rollback attempt. A rollback failure is logged
                // on its own, so the original commit error is still logged and false is still
                // returned.
                try { transaction.Rollback(); }
                catch (Exception rollbackException) { _cyritiaLogger.LogError(rollbackException); }
                _cyritiaLogger.LogError(exc);
                return false;
            }
            finally
            {
                // Runs after success and after failure alike, so the connection opened for the
                // transaction is never left open.
                connection?.Close();
            }
        }

        /// <summary>
        /// Rolls back the given transaction and closes its connection.
        /// </summary>
        /// <param name="transaction">The transaction obtained from OpenNewConnectionAndBeginTransaction.</param>
        public void RollbackTransactionAndCloseConnection(SqlTransaction transaction)
        {
            // Captured first for the same reason as in the commit helper: after Rollback the
            // transaction no longer exposes its connection.
            SqlConnection connection = transaction.Connection;
            try
            {
                // Rollback errors are logged and not thrown, so callers can use this in cleanup
                // paths; the connection is closed in every case.
                transaction.Rollback();
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc);
            }
            finally
            {
                connection?.Close();
            }
        }

        public DatabaseAccess(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : base(cyritiaLogger)
        {
            _connectionSettings = connectionSettings;
        }

        public SqlConnection AcquireDatabaseConnection(bool readOnly, bool useMaster = false)
        {
            // IgnoreReadOnly overrides the caller. With it set, a read-only request goes out as a
            // normal read-write connection.
            bool doReadOnly = readOnly && !_connectionSettings.IgnoreReadOnly;

            string connectionString = _connectionSettings.ConnectionString;

            if (doReadOnly)
            {
                var connectionStringBuilder = new SqlConnectionStringBuilder(_connectionSettings.ConnectionString);
                // ApplicationIntent=ReadOnly lets SQL Server route the connection to a readable
                // secondary replica where one is configured.
                connectionStringBuilder.ApplicationIntent = ApplicationIntent.ReadOnly;
                connectionString = connectionStringBuilder.ConnectionString;
            }

            if (useMaster)
            {
               // Built from the configured string so that only the catalog changes. In this file
               // only the raw SQL methods pass useMaster, and they always pass readOnly false.
               var connectionStringBuilder = new SqlConnectionStringBuilder(_connectionSettings.ConnectionString);
               connectionStringBuilder.InitialCatalog = "master";
               connectionString = connectionStringBuilder.ConnectionString;
            }

            // Allows up to three attempts; see OpenConnection for which errors end the attempts
            // early.
            return OpenConnection(connectionString, 3);
        }
        /// <summary>
        /// Tries to open a connection up to the given number of times, with no delay between
        /// attempts, and returns the open connection or null. Trace for retries = 3: the counter
        /// goes 1, 2, 3 on the attempts, and the condition check after the third failure ends the
        /// loop.
        /// </summary>
        private SqlConnection OpenConnection(string connectionString, int retries)
        {
            int retriesToGo = 0;
            while (retriesToGo++ < retries)
            {
                try
                {
                    var sqlConnection = new SqlConnection();
                    sqlConnection.ConnectionString = connectionString;
                    sqlConnection.Open();
                    LatestErrorMessage = null;
                    return sqlConnection;
                }
                catch (SqlException sqlException)
                {
                    // The console marker is printed only while further attempts remain.
                    if (retriesToGo < retries)
                    {
                        Console.WriteLine("ConnectionPool.OpenConnection: *****");
                    }
                    switch (sqlException.Number)
                    {
                        // Errors -2 and 4060 are treated as passing problems: they are printed
                        // every time, logged only on the last attempt, and the loop continues.
                        case -2:
                        case 4060:   {Console.WriteLine(sqlException.ToString());
                            if (retriesToGo >= retries)
                            {
                                _cyritiaLogger.LogError(sqlException);
                            }} break;
                        // Error 18456 stops at once. It returns null without further attempts
                        // after recording the message and logging the exception.
                        case 18456: { Console.WriteLine(sqlException.ToString()); LatestErrorMessage = sqlException.ToString(); _cyritiaLogger.LogError(sqlException); return null;}
                        // Any other SQL error is logged on every attempt but still retried.
                        default:    { _cyritiaLogger.LogError(sqlException); break;}
                    }
                    // Stored for the non-returning cases, so after three failures the last SQL
                    // error stays available to callers.
                    LatestErrorMessage = sqlException.ToString();
                }
                catch (Exception exception)
                {
                    // Exceptions that are not SqlException are logged and recorded only on the
                    // final attempt; earlier ones just print a marker.
                    if (retriesToGo < retries)
                    {
                        Console.WriteLine("ConnectionPool.OpenConnection: ******");
                    }
                    else
                    {
                        LatestErrorMessage = exception.ToString();
                        _cyritiaLogger.LogError(exception);
                    }
                }
            }
            // Every attempt failed. Callers check for null and report failure instead of running
            // commands.
            return null;
        }

        public void ReleaseDatabaseConnection(SqlConnection dbc)
        {
            // Close returns the connection to the ADO.NET pool when pooling is on. A null
            // connection is ignored.
            dbc?.Close();
        }

        /// <summary>
        /// Without settings the call gets its own read-write connection, the default command
        /// timeout, no retry on timeout and no transaction.
        /// </summary>
        public DataSet ExecuteDataSet(string storedProcedureName, params object[] keyValueList)
        {
            return ExecuteDataSet(null, storedProcedureName, keyValueList);
        }
        /// <summary>
        /// Runs a stored procedure and fills a DataSet. The steps are: borrow or open a connection,
        /// add parameters using the current time zone, fill through ExecuteStatement, log and time
        /// the command, adjust the DataSet's times with the same zone, and release an owned
        /// connection.
        /// </summary>
        public DataSet ExecuteDataSet(ExecuteSettings settings, string storedProcedureName, params object[] keyValueList)
        {
            SqlConnection connection = null;
            SqlCommand cmd = null;
            // The clock starts before the connection is acquired, so logged durations include the
            // time spent opening the connection.
            long _executeCommandTimestamp = Stopwatch.GetTimestamp();

            try
            {
                if (settings?.Transaction != null)
                {
                    connection = settings.Transaction.Connection;
                }
                else
                {
                    connection = AcquireDatabaseConnection(settings?.ReadOnly ?? false);
                }

                // Null here means OpenConnection failed and has already logged and recorded the
                // error.
                if (connection == null)
                    return null;

                // Read once so that the parameters and the returned data use the same time zone
                // even if it changes during the call.
                TimeZoneInfo timeZoneInfo = Time.TimeZoneInfo;

                using (cmd = new SqlCommand() { Transaction = settings?.Transaction, Connection = connection, CommandType = CommandType.StoredProcedure })
                {
                    if (settings?.TimeoutSeconds != null)
                        cmd.CommandTimeout = settings.TimeoutSeconds.Value;

                    cmd.CommandText = storedProcedureName;

                    // A null output name means no output parameter is requested.
                    AddParameters(cmd, timeZoneInfo, null, keyValueList);

                    DataSet ds = new DataSet();
                    using (var da = new SqlDataAdapter())
                    {
                        da.SelectCommand = cmd;

                        // NumberOfRetriesOnTimeout defaults to 0, so timeouts are not retried
                        // unless the settings ask for it. Lock and deadlock errors still get
                        // ExecuteStatement's own attempts.
                        ExecuteStatement(settings?.NumberOfRetriesOnTimeout ?? 0, () => da.Fill(ds), storedProcedureName, settings?.Transaction);
                    }

                    // Successful calls are recorded only when LogExecutedCommands is on; the catch
                    // blocks below record failures regardless of it.
                    if (LogExecutedCommands)
                    {
                        int durationMs = ElapsedMsAsInt(_executeCommandTimestamp);
                        AddExecutedCommand(new ExecutedCommandInformation(storedProcedureName, cmd, durationMs));
                    }
                    WriteExecutedCommandsToConsole(storedProcedureName, _executeCommandTimestamp);

                    // Runs after the fill and before returning, using the same zone that was
                    // applied to the parameters.
                    AdjustTimeZoneToLocalTime(ds, timeZoneInfo);

                    return ds;
                }
            }
            catch (ThreadAbortException)
            {
                // An aborting thread yields null and no log entry.
                return null;
            }
            catch (SqlException sqlException) when (sqlException.Number == -2 || sqlException.Number == 6005)
            {
                // Errors -2 and 6005 go to LogDatabaseError with its last argument false, while
                // the general catch below passes true; otherwise the two paths are the same.
                string sqlText = LogDatabaseError(null, sqlException, cmd, false);
                int durationMs = ElapsedMsAsInt(_executeCommandTimestamp);
                AddExecutedCommand(new ExecutedCommandInformation(storedProcedureName, cmd, durationMs, sqlText));

                // Inside a caller's transaction the error is rethrown so the caller can roll back;
                // on its own connection the method returns null.
                if (settings?.Transaction != null)
                    throw;

                return null;
            }
            catch (Exception exception)
            {
                string sqlText = LogDatabaseError(null, exception, cmd, true);
                int durationMs = ElapsedMsAsInt(_executeCommandTimestamp);
                AddExecutedCommand(new ExecutedCommandInformation(storedProcedureName, cmd, durationMs, sqlText));

                if (settings?.Transaction != null)
                    throw;

                return null;
            }
            finally
            {
                // The command is detached from the connection before the connection is closed or
                // handed back to the transaction owner.
                if (cmd != null)
                    cmd.Connection = null;

                // Only connections opened by this call are released; a borrowed one belongs to the
                // transaction and its helpers.
                if (settings?.Transaction == null && connection != null)
                    ReleaseDatabaseConnection(connection);
            }
        }

        public object ExecuteScalar(string storedProcedureName, params object[] keyValueList)
        {
            return ExecuteScalar(null, storedProcedureName, keyValueList);
        }
        /// <summary>
        /// Same flow as ExecuteDataSet, but it returns the first column of the first row. It has no
        /// separate catch for -2 or 6005, so every failure is logged with the flag true.
        /// </summary>
        public object ExecuteScalar(ExecuteSettings settings, string storedProcedureName, params object[] keyValueList)
        {
            SqlConnection connection = null;
            SqlCommand cmd = null;
            long _executeCommandTimestamp = Stopwatch.GetTimestamp();
            
            try
            {
                if (settings?.Transaction != null)
                {
                    connection = settings.Transaction.Connection;
                }
                else
                {
                    connection = AcquireDatabaseConnection(settings?.ReadOnly ?? false);
                }

                TimeZoneInfo timeZoneInfo = Time.TimeZoneInfo;

                if (connection == null)
                    return null;

                using (cmd = new SqlCommand() { Transaction = settings?.Transaction, Connection = connection, CommandType = CommandType.StoredProcedure })
                    {
                        if (settings?.TimeoutSeconds != null)
                            cmd.CommandTimeout = settings.TimeoutSeconds.Value;

                        cmd.CommandText = storedProcedureName;

                        AddParameters(cmd, timeZoneInfo, null, keyValueList);

                        // The result is boxed as object; no rows gives null and a SQL NULL gives
                        // DBNull.
                        var executeScalarResult = ExecuteStatement(settings?.NumberOfRetriesOnTimeout ?? 0, () => cmd.ExecuteScalar(), storedProcedureName, settings?.Transaction);

                        if (LogExecutedCommands)
                        {
                            int durationMs = ElapsedMsAsInt(_executeCommandTimestamp);
                            AddExecutedCommand(new ExecutedCommandInformation(storedProcedureName, cmd, durationMs));
                        }
                        WriteExecutedCommandsToConsole(storedProcedureName, _executeCommandTimestamp);

                        // A boxed DateTime matches `is DateTime?`, so every DateTime result is
                        // passed through ConvertTimeFromUtc with the call's time zone. Null,
                        // DBNull and other types are returned unchanged.
                        if (executeScalarResult is DateTime?)
                        {
                            executeScalarResult = ConvertTimeFromUtc((DateTime?)executeScalarResult, timeZoneInfo);
                        }
                        else if (executeScalarResult is DateTime dta)
                        {
                            executeScalarResult = ConvertTimeFromUtc(dta, timeZoneInfo).Value;
                        }

                        return executeScalarResult;
                    }
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception exception)
            {
                string sqlText = LogDatabaseError(null, exception, cmd, true);
                int durationMs = ElapsedMsAsInt(_executeCommandTimestamp);
                AddExecutedCommand(new ExecutedCommandInformation(storedProcedureName, cmd, durationMs, sqlText));

                if (settings?.Transaction != null)
                    throw;

                return null;
            }
            finally
            {
                if (cmd != null)
                    cmd.Connection = null;

                if (settings?.Transaction == null && connection != null)
                    ReleaseDatabaseConnection(connection);
            }
        }

        public bool ExecuteNonQuery(string storedProcedureName, params object[] keyValueList)
        {
            return ExecuteNonQuery(null, storedProcedureName, keyValueList);
        }
        /// <summary>
        /// True means the procedure ran without an exception, not that rows changed. False means
        /// the connection failed or an error occurred outside a transaction.
        /// </summary>
        public bool ExecuteNonQuery(ExecuteSettings settings, string storedProcedureName, params object[] keyValueList)
        {
            SqlConnection connection = null;
            SqlCommand cmd = null;
            long _executeCommandTimestamp = Stopwatch.GetTimestamp();

            try
            {
                if (settings?.Transaction != null)
                {
                    connection = settings.Transaction.Connection;
                }
                else
                {
                    connection = AcquireDatabaseConnection(settings?.ReadOnly ?? false);
                }

                TimeZoneInfo timeZoneInfo = Time.TimeZoneInfo;

                if (connection == null)
                    return false;

                using (cmd = new SqlCommand() { Transaction = settings?.Transaction, Connection = connection, CommandType = CommandType.StoredProcedure, CommandText = storedProcedureName })
                {
                    if (settings?.TimeoutSeconds != null)
                        cmd.CommandTimeout = settings.TimeoutSeconds.Value;

                    AddParameters(cmd, timeZoneInfo, null, keyValueList);

                    // The row count is not part of the result, so a procedure that affects zero
                    // rows still returns true.
                    int rowsAffected = ExecuteStatement(settings?.NumberOfRetriesOnTimeout ?? 0, () => cmd.ExecuteNonQuery(), storedProcedureName, settings?.Transaction);

                    if (LogExecutedCommands)
                    {
                        int durationMs = ElapsedMsAsInt(_executeCommandTimestamp);
                        AddExecutedCommand(new ExecutedCommandInformation(storedProcedureName, cmd, durationMs));
                    }
                    WriteExecutedCommandsToConsole(storedProcedureName, _executeCommandTimestamp);

                    LatestErrorMessage = null;

                    return true;
                }
            }
            catch (ThreadAbortException)
            {
                return false;
            }
            catch (Exception exception)
            {
                string sqlText = LogDatabaseError(null, exception, cmd, true);
                // The text produced by LogDatabaseError becomes LatestErrorMessage, so callers
                // that only see false can read the reason.
                LatestErrorMessage = sqlText;
                int durationMs = ElapsedMsAsInt(_executeCommandTimestamp);
                AddExecutedCommand(new ExecutedCommandInformation(storedProcedureName, cmd, durationMs, sqlText));

                if (settings?.Transaction != null)
                    throw;

                return false;
            }
            finally
            {
                if (cmd != null)
                    cmd.Connection = null;

                if (settings?.Transaction == null && connection != null)
                    ReleaseDatabaseConnection(connection);
            }
        }

        /// <summary>
        /// Returns null when the call fails or Util.DataSetNothing rejects the result, so callers
        /// must tell null apart from an empty list.
        /// </summary>
        public List<M> ExecuteModels<M>(string storedProcedureName, params object[] keyValueList) where M : ModelBase, new()
        {
            return ExecuteModels<M>(null, storedProcedureName, keyValueList);
        }
        public List<M> ExecuteModels<M>(ExecuteSettings settings, string storedProcedureName, params object[] keyValueList) where M : ModelBase, new()
        {
            return LoadModels<M>(ExecuteDataSet(settings, storedProcedureName, keyValueList));
        }
        public M ExecuteModel<M>(string storedProcedureName, params object[] keyValueList) where M : ModelBase, new()
        {
            return ExecuteModel<M>(null, storedProcedureName, keyValueList);
        }
        public M ExecuteModel<M>(ExecuteSettings settings, string storedProcedureName, params object[] keyValueList) where M : ModelBase, new()
        {
            // Every row of the first table is loaded, but only the first model is returned. Null
            // covers a failed call as well as no rows.
            var list = LoadModels<M>(ExecuteDataSet(settings, storedProcedureName, keyValueList));
            if (list == null || list.Count == 0)
                return null;

            return list[0];
        }

        public object ExecuteNonQueryParameterResult(string storedProcedureName, string outputParameterName, params object[] keyValueList)
        {
            return ExecuteNonQueryParameterResult(null, storedProcedureName, outputParameterName, keyValueList);
        }
        /// <summary>
        /// Runs a stored procedure for its output parameter rather than its rows. No connection and
        /// any exception both return a boxed false, so callers must check the type of the result.
        /// </summary>
        public object ExecuteNonQueryParameterResult(ExecuteSettings settings, string storedProcedureName, string outputParameterName, params object[] keyValueList)
        {
            SqlConnection connection = null;
            SqlCommand cmd = null;
            long _executeCommandTimestamp = Stopwatch.GetTimestamp();

            try
            {
                if (settings?.Transaction != null)
                {
                    connection = settings.Transaction.Connection;
                }
                else
                {
                    connection = AcquireDatabaseConnection(settings?.ReadOnly ?? false);
                }

                TimeZoneInfo timeZoneInfo = Time.TimeZoneInfo;

                if (connection == null)
                    return false;

                using (cmd = new SqlCommand() { Transaction = settings?.Transaction, Connection = connection, CommandType = CommandType.StoredProcedure, CommandText = storedProcedureName })
                {
                    if (settings?.TimeoutSeconds != null)
                        cmd.CommandTimeout = settings.TimeoutSeconds.Value;

                    // The output name is handed to AddParameters so that the parameter exists on
                    // the command before execution.
                    AddParameters(cmd, timeZoneInfo, outputParameterName, keyValueList);

                    int rowsAffected = ExecuteStatement(settings?.NumberOfRetriesOnTimeout ?? 0, () => cmd.ExecuteNonQuery(), storedProcedureName, settings?.Transaction);

                    if (LogExecutedCommands)
                    {
                        int durationMs = ElapsedMsAsInt(_executeCommandTimestamp);
                        AddExecutedCommand(new ExecutedCommandInformation(storedProcedureName, cmd, durationMs));
                    }
                    WriteExecutedCommandsToConsole(storedProcedureName, _executeCommandTimestamp);

                    // The output name is given without the "@": for outputParameterName "NewId"
                    // the value is read from "@NewId" after execution.
                    return cmd.Parameters["@" + outputParameterName].Value;
                }
            }
            catch (Exception exception)
            {
                // Unlike the other execute methods, this catch does not rethrow inside a caller's
                // transaction and has no separate ThreadAbortException case: every failure returns
                // false.
                string sqlText = LogDatabaseError(null, exception, cmd, true);
                int durationMs = ElapsedMsAsInt(_executeCommandTimestamp);
                AddExecutedCommand(new ExecutedCommandInformation(storedProcedureName, cmd, durationMs, sqlText));

                return false;
            }
            finally
            {
                if (cmd != null)
                    cmd.Connection = null;

                if (settings?.Transaction == null && connection != null)
                    ReleaseDatabaseConnection(connection);
            }
        }

        private static int ElapsedMsAsInt(long startTimestamp)
        {
            // The cast drops the fraction, so 12.9 ms becomes 12. The clamp matters only for spans
            // longer than about 24.8 days, which is int.MaxValue milliseconds.
            long ms = (long)Stopwatch.GetElapsedTime(startTimestamp).TotalMilliseconds;
            return (int)Math.Min(ms, int.MaxValue);
        }

        /// <summary>
        /// Write executed commands and total execution time to console
        /// </summary>
        private static void WriteExecutedCommandsToConsole(string storedProcedureName, long startTimestamp)
        {
            // All exceptions are swallowed so that console reporting can never fail a query that
            // already succeeded.
            try
            {
                // A null threshold turns console reporting off entirely.
                if (!WriteExecutedCommandsToConsoleIfDurationGreaterThan.HasValue)
                    return;

                int elapsedMilliSeconds = ElapsedMsAsInt(startTimestamp);
                if (elapsedMilliSeconds > WriteExecutedCommandsToConsoleIfDurationGreaterThan.Value)
                {
                    // With a threshold of 200 and a run of 1500 ms, this builds "SpName 1500 ms",
                    // and the next step appends the marker because 1500 > 1000.
                    string txt = storedProcedureName + " " + elapsedMilliSeconds.ToString() + " ms";

                    if (elapsedMilliSeconds > 1000)
                        txt += " MORE_THEN_A_SECOND";

                    // The padding adds exactly four dashes in front: "----SpName 1500 ms
                    // MORE_THEN_A_SECOND".
                    txt = txt.PadLeft(txt.Length + 4, '-');
                    Console.WriteLine(txt);
                }
            }
            catch 
            {                
            }
        }

        /// <summary>
        /// Runs the statement and retries certain SQL errors with a 500 ms pause between attempts.
        /// Lock (1204) and deadlock (1205) errors share a budget of three attempts in total.
        /// Timeouts (-2) use the caller's numberOfRetriesOnTimeout instead. Within a transaction
        /// nothing is retried.
        /// </summary>
        private TResult ExecuteStatement<TResult>(int numberOfRetriesOnTimeout, Func<TResult> statement, string procedure, SqlTransaction transaction)
        {
            TResult result = default;

            // For locks and deadlocks the counter goes 3, then 2, then 1. The third failure meets
            // the remainingRetries <= 1 check and is thrown, so there are at most three attempts.
            int remainingRetries = 3;

            while (remainingRetries > 0)
            {
                try
                {
                    // The same delegate runs again on each retry. For ExecuteDataSet that means
                    // another Fill into the same DataSet object.
                    result = statement();
                    remainingRetries = 0;  // Success, exit while-loop.
                }
                catch (SqlException e)
                {
                    // The proper handling would be to roll back and restart the whole
                    // transaction, but we don't want to steal functionality by introducing
                    // transaction handling inside the database class. So instead, we let the
                    // caller handle this and just throw the exception.
                    if (transaction != null)
                        throw;

                    // Timeouts skip the shared-attempts check and are rethrown only when no
                    // timeout retries are left. Other error numbers with attempts remaining reach
                    // the switch below, where unknown numbers are thrown.
                    if (e.Number == -2) //Error timeout
                    {
                        if (numberOfRetriesOnTimeout <= 0)
                            throw;
                    }
                    else if (remainingRetries <= 1)
                        throw;

                    switch (e.Number)
                    {
                        case 1204: // Lock issue
                            _cyritiaLogger.LogWarning("(1204 Lock issue) remainingRetries = " + remainingRetries + "\n" + procedure + "\n");
                            // Uses one attempt and waits half a second before running the
                            // statement again.
                            remainingRetries--;
                            System.Threading.Thread.Sleep(500);
                            break;

                        case 1205: // Deadlock victim. The current transaction is terminated and you need to rerun it
                            _cyritiaLogger.LogWarning("(1205 Deadlock victim) remainingRetries = " + remainingRetries + "\n" + procedure + "\n");
                            remainingRetries--;
                            System.Threading.Thread.Sleep(500);
                            break;

                        // With numberOfRetriesOnTimeout = 2: the first timeout leaves 1 and sets
                        // remainingRetries to 2, the second leaves 0 and sets it to 1, and the
                        // third is thrown by the check above. That is three attempts in total.
                        case -2:  // Timeout error
                            _cyritiaLogger.LogWarning("(-2 Client timeout) remainingRetries = " + numberOfRetriesOnTimeout + "\n" + procedure + "\n");
                            numberOfRetriesOnTimeout--;
                            // Resetting remainingRetries keeps the loop running and also replaces
                            // whatever lock or deadlock budget was left.
                            remainingRetries = numberOfRetriesOnTimeout + 1;
                            System.Threading.Thread.Sleep(500);
                            break;
                        
                        default:
                            // If it's not something we're expecting, just throw it up the stack.
                            throw;
                    }
                }
            }
            // Reached only after a successful attempt, because every failure path either retries
            // or throws.
            return result;
        }

        /// <summary>
        /// Runs raw SQL text and returns all result sets. The default timeout of 7200 seconds is
        /// two hours. There is no retry, no executed-command log and no time zone handling. On
        /// failure it returns null, raises NewStatus and does not rethrow even inside a
        /// transaction.
        /// </summary>
        public DataSet ExecuteSQLDataSet(string sql, int timeoutSeconds = 7200, bool useMaster = false, SqlTransaction transaction = null)
        {
            SqlConnection connection = null;
            SqlCommand cmd = null;

            try
            {
                if (transaction != null)
                {
                    connection = transaction.Connection;
                }
                else
                {
                    // The read-only flag is always false here; useMaster switches the catalog to
                    // master for server-level statements.
                    connection = AcquireDatabaseConnection(false, useMaster);
                }

                if (connection == null)
                    return null;

                using (cmd = new SqlCommand() { Transaction = transaction, CommandTimeout = timeoutSeconds, CommandText = sql, CommandType = CommandType.Text, Connection = connection })
                {
                    DataSet ds = new DataSet();
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // A batch with several SELECTs fills one table per result set.
                    da.Fill(ds);

                    LatestErrorMessage = null;

                    return ds;
                }
            }
            catch (Exception exception)
            {
                LogDatabaseError(null, exception, cmd, true);
                LatestErrorMessage = exception.ToString();
                // Failures are reported both in LatestErrorMessage and through the NewStatus
                // event.
                OnNewStatus(exception.ToString(), true);
                return null;

            }
            finally
            {
                if (cmd != null)
                    cmd.Connection = null;

                if (transaction == null && connection != null)
                    ReleaseDatabaseConnection(connection);
            }
        }
        /// <summary>
        /// Returns the first column of the first row, or null when there are no rows or an error
        /// occurs. GetDatabaseFilePath relies on this null to mean that no file exists.
        /// </summary>
        public object ExecuteSQLScalar(string sql, int timeoutSeconds = 7200, bool useMaster = false, SqlTransaction transaction = null)
        {
            SqlConnection connection = null;
            SqlCommand cmd = null;

            try
            {
                if (transaction != null)
                {
                    connection = transaction.Connection;
                }
                else
                {
                    connection = AcquireDatabaseConnection(false, useMaster);
                }

                using (cmd = new SqlCommand() { Transaction = transaction, CommandTimeout = timeoutSeconds, CommandText = sql, CommandType = CommandType.Text, Connection = connection })
                {
                    // Cleared before execution; if ExecuteScalar throws, the catch block sets the
                    // message again.
                    LatestErrorMessage = null;

                    return cmd.ExecuteScalar();
                }
            }
            catch (Exception exception)
            {
                LogDatabaseError(null, exception, cmd, true);
                LatestErrorMessage = exception.ToString();
                OnNewStatus(exception.ToString(), true);
                return null;
            }
            finally
            {
                if (cmd != null)
                    cmd.Connection = null;

                if (transaction == null && connection != null)
                    ReleaseDatabaseConnection(connection);
            }
        }
        /// <summary>
        /// Runs a raw SQL batch and returns true on success. Before running, it can remove COLLATE
        /// clauses and always removes the TEXTIMAGE_ON [PRIMARY] clause, so generated table scripts
        /// use server defaults.
        /// </summary>
        public bool ExecuteSQLNoResult(string sql, int timeoutSeconds = 7200, bool removeCollactions = true, bool useMaster = false, SqlTransaction transaction = null)
        {
            SqlConnection connection = null;
            SqlCommand cmd = null;

            try
            {
                if (transaction != null)
                {
                    connection = transaction.Connection;
                }
                else
                {
                    connection = AcquireDatabaseConnection(false, useMaster);
                }

                if (connection == null)
                    return false;

                // The pattern needs "COLLATE", one word and a trailing space: "nvarchar(50)
                // COLLATE Latin1_General_CI_AS NOT NULL" becomes "nvarchar(50) NOT NULL". A clause
                // followed directly by a comma or line break is left alone.
                if (removeCollactions)
                    sql = CollateClauseRegex().Replace(sql, "");

                sql = sql.Replace("TEXTIMAGE_ON [PRIMARY]", "");
                

                    using (cmd = new SqlCommand() { Transaction = transaction, CommandTimeout = timeoutSeconds, CommandText = sql, CommandType = CommandType.Text, Connection = connection })
                    {
                        // An empty batch executes nothing and still returns true. A null sql
                        // already throws in the Replace above and comes back as false.
                        if (sql != null && sql != "")
                            cmd.ExecuteNonQuery();

                        LatestErrorMessage = null;

                        return true;
                    }
            }
            catch (Exception exception)
            {
                LogDatabaseError(null, exception, cmd, true);
                // The stored message starts with the SQL that failed, so the failing statement can
                // be seen without the log.
                LatestErrorMessage = sql + "\r\n" + exception; 
                OnNewStatus(exception.ToString(), true);
                return false;

            }
            finally
            {
                if (cmd != null)
                    cmd.Connection = null;

                if (transaction == null && connection != null)
                    ReleaseDatabaseConnection(connection);
            }
        }

        public DataTable GetIdDataTable(List<int> ids)
        {
            DataTable dataTable = new DataTable();
            // Yields a single-column table; a null or empty list gives a table with the column and
            // zero rows.
            dataTable.Columns.Add("XXX_Id", typeof(Int32));

            if (ids != null)
            {
                foreach (int id in ids)
                {
                    dataTable.Rows.Add(id);
                }
            }

            return dataTable;
        }

        public DataTable GetCacheVerificationDataTable(List<CacheVerificationData> items)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("OFF_Id", typeof(Int32));
            dataTable.Columns.Add("Cache", typeof(Int32));
            dataTable.Columns.Add("Id", typeof(Int32));
            dataTable.Columns.Add("ParentId", typeof(Int32));

            // Unlike GetIdDataTable, items must not be null: the foreach throws and no table is
            // returned.
            foreach (CacheVerificationData item in items)
            {
                DataRow row = dataTable.NewRow();
                row["OFF_Id"] = item.OFF_Id;
                // The enum is stored as its integer value to match the Int32 column.
                row["Cache"] = (int)item.CacheType;
                // Id and ParentId go through DBNullIfNull, so missing values become database nulls
                // instead of failing the Int32 column.
                row["Id"] = DBNullIfNull(item.Id);
                row["ParentId"] = DBNullIfNull(item.ParentId);

                dataTable.Rows.Add(row);
            }

            return dataTable;
        }

        public List<M> LoadModels<M>(DataSet ds) where M : ModelBase, new()
        {
            // Null rather than an empty list when Util.DataSetNothing rejects the set; otherwise
            // only the first table is read.
            if (Util.DataSetNothing(ds))
                return null;

            return LoadModels<M>(ds.Tables[0]);
        }

        /// <summary>
        /// Creates one model per row and calls its public method named Load with the DataRow by
        /// reflection on the runtime type. A model with no such method makes Invoke fail, and more
        /// than one public Load overload makes GetMethod throw an AmbiguousMatchException. The
        /// lookup repeats for every row.
        /// </summary>
        public List<M> LoadModels<M>(DataTable dt) where M : ModelBase, new()
        {
            var objs = new List<M>(dt.Rows.Count);
            foreach (DataRow dr in dt.Rows)
            {
                M model = new M();
                var modelType = model.GetType();
                var method = modelType.GetMethod("Load");
                method.Invoke(model, new object[] { dr });

                objs.Add(model);
            }

            return objs;
        }

        public object NullIfZeroOrEmpty(object value)
        {
            if (value == null || Convert.ToDouble(value) == 0)
                return null;

            return value;
        }

        /// <summary>
        /// Only exactly zero becomes null; negative values are kept.
        /// </summary>
        public object NullIfZeroOrEmpty(int checkValue)
        {
            if (checkValue == 0)
                return null;

            return checkValue;
        }
        public object NullIfZeroOrEmpty(decimal checkValue)
        {
            if (checkValue == 0m)
                return null;

            return checkValue;
        }

        /// <summary>
        /// Despite the name, only a missing value becomes null; false is returned as false.
        /// </summary>
        public object NullIfZeroOrEmpty(bool? checkValue)
        {
            if (!checkValue.HasValue)
                return null;

            return checkValue.Value;
        }

        public object NullIfZeroOrEmpty(float checkValue)
        {
            // 0f and -0f both compare equal to 0, so both become null.
            if (checkValue == 0)
                return null;

            return checkValue;
        }

        public object NullIfZeroOrEmpty(DateTime value)
        {
            // Convert.ToDateTime(null) is DateTime.MinValue, so MinValue is treated as the empty
            // date.
            if (value == Convert.ToDateTime(null))
                return null;

            return value;
        }

        public object NullIfZeroOrEmpty(DateTime? value)
        {
            // Both a missing value and DateTime.MinValue become null.
            if (value == Convert.ToDateTime(null) || !value.HasValue)
                return null;

            return value;
        }

        public object NullIfZeroOrEmpty(LocalTime? value)
        {
            // default(LocalTime) is midnight, so a real midnight time is also sent as null.
            if (!value.HasValue || value == new LocalTime())
                return null;

            return value;
        }

        public object NullIfZeroOrEmpty(LocalDate? value)
        {
            // Compares against default(LocalDate); any other date is kept.
            if (!value.HasValue || value == new LocalDate())
                return null;

            return value;
        }

        public object NullIfZeroOrEmpty(string value)
        {
            // Only null and "" become null; whitespace-only strings are kept.
            if (value == null || String.IsNullOrEmpty(value))
                return null;

            return value;
        }

        public object NullIfZeroOrLessOrEmpty(int? value)
        {
            // Missing, zero and negative values all become null, so -1 is sent as null.
            if (!value.HasValue || value <= 0)
                return null;

            return value;
        }

        public override object DBNullIfNull(object o)
        {
            return base.DBNullIfNull(o);
        }

        public override DateTime? ConvertTimeFromUtc(DateTime? date, TimeZoneInfo timeZoneInfo)
        {
            return base.ConvertTimeFromUtc(date, timeZoneInfo);
        }

        public override DateTime? ConvertTimeToUtc(DateTime? date, TimeZoneInfo timeZoneInfo)
        {
            return base.ConvertTimeToUtc(date, timeZoneInfo);
        }

        /// <summary>
        /// Points this instance at database copy number N and makes sure the copy exists, once per
        /// process. The settings are switched before the copy is created; this works because
        /// CreateDatabaseCopy's server-level SQL goes to master, not to the new catalog. Without an
        /// instance number nothing changes.
        /// </summary>
        public void SetupDatabaseCopyAndConnectionString(int? databaseInstanceNumber, bool changeGlobalConnectionString)
        {
            // Only do this when databaseInstanceNumber is set
            if (!databaseInstanceNumber.HasValue)
                return;

            (string originalDatabaseName, string databaseInstanceName) = CloneConnectionSettingsAndSetupForDatabaseCopy(databaseInstanceNumber.Value, changeGlobalConnectionString);

            // Only do when database copy hasn't been created yet
            if (_createdDatabases.Contains(databaseInstanceName))
                return;

            // Double lock when other threads might have done this job
            using (_lockObject.EnterScope())
            {
                // Only do when database copy hasn't been created yet
                if (_createdDatabases.Contains(databaseInstanceName))
                    return;

                // Gets the original name from the clone step, so the file paths come from the
                // template database.
                CreateDatabaseCopy(originalDatabaseName, databaseInstanceNumber.Value);

                // Recorded only after CreateDatabaseCopy returns, so an exception there leaves the
                // name unmarked and a later call tries again.
                _createdDatabases.Add(databaseInstanceName); //Mark the database copy as created
            }
        } 

        /// <summary>
        /// Worked example for "Shop" and 2: no logical file named "Shop2" exists yet, so it copies
        /// Shop_0.mdf to Shop_2.mdf and Shop_log_0.ldf to Shop_log_2.ldf in the template's folders.
        /// It then attaches them as Shop2 and renames the logical files. Instance 0 instead
        /// detaches Shop, copies Shop.mdf to Shop_0.mdf and reattaches Shop, creating the _0
        /// templates that other instances copy from.
        /// </summary>
        public void CreateDatabaseCopy(string databaseName, int databaseInstanceNumber)
        {
            string databaseInstanceName = databaseName + databaseInstanceNumber;

            // Skip when the copy already exists.
            string instanceFilePath = GetDatabaseFilePath(databaseInstanceName, 0);
            // sys.master_files is matched on the logical file name; ChangeFileLogicalName later
            // gives a copy's files that name, which is what this check finds.
            if (string.IsNullOrEmpty(instanceFilePath))
            {
                // Create copy of database
                Console.WriteLine("Database copy: creating " + databaseInstanceName + " from template");

                string databaseFilePath = GetDatabaseFilePath(databaseName, 0);
                // Looks up the template by its logical file names, "Shop" for data (type 0) and
                // "Shop_log" for the log (type 1).
                string databaseLogFilePath = GetDatabaseFilePath(databaseName + "_log", 1);

                string databaseFilePathPostfix = "";
                // Instance 0 copies the live files; other instances copy the "_0" files that
                // instance 0 produced.
                if (databaseInstanceNumber != 0)
                {
                    databaseFilePathPostfix = "_0";
                }

                // For C:\Data\Shop.mdf and instance 2: the template is C:\Data\Shop_0.mdf and the
                // instance file is C:\Data\Shop_2.mdf.
                string databaseFilePathTemplate = Path.Combine(Path.GetDirectoryName(databaseFilePath), Path.GetFileNameWithoutExtension(databaseFilePath) + databaseFilePathPostfix + Path.GetExtension(databaseFilePath));
                string databaseFilePathInstance = Path.Combine(Path.GetDirectoryName(databaseFilePath), Path.GetFileNameWithoutExtension(databaseFilePath) + "_" + databaseInstanceNumber + Path.GetExtension(databaseFilePath));

                string databaseLogFilePathFilepostfix = "";
                if (databaseInstanceNumber != 0)
                {
                    databaseLogFilePathFilepostfix = "_0";
                }
                // The log name uses the data file's base name, not the log file's own name: in the
                // log folder it gives Shop_log_0.ldf and Shop_log_2.ldf.
                string databaseLogFilePathTemplate = Path.Combine(Path.GetDirectoryName(databaseLogFilePath), Path.GetFileNameWithoutExtension(databaseFilePath) + "_log" + databaseLogFilePathFilepostfix + Path.GetExtension(databaseLogFilePath));
                string databaseLogFilePathInstance = Path.Combine(Path.GetDirectoryName(databaseLogFilePath), Path.GetFileNameWithoutExtension(databaseFilePath) + "_log_" + databaseInstanceNumber + Path.GetExtension(databaseLogFilePath));

                // Detach database
                if (databaseInstanceNumber == 0)
                {
                    // Detached so that its files can be copied while SQL Server is not using them;
                    // the else branch at the end reattaches it.
                    DetachDatabase(databaseName);
                }

                // Create copies
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                {
                    // File.Copy runs in this process, while the paths come from the SQL Server
                    // catalog, so this branch needs the server's data folders at the same paths
                    // here. Existing copies are overwritten.
                    File.Copy(databaseFilePathTemplate, databaseFilePathInstance, overwrite: true);
                    File.Copy(databaseLogFilePathTemplate, databaseLogFilePathInstance, overwrite: true);
                    
                    // Opens reading and writing on the two copies only, so the SQL Server process
                    // can attach the copied files.
                    RunChmodRecursive(databaseFilePathInstance, "666");
                    // 666 gives read and write to everyone on these two files only.
                    RunChmodRecursive(databaseLogFilePathInstance, "666");
                }
                else
                {
                    // This copy runs through xp_cmdshell inside SQL Server, so the paths are those
                    // of the database server's machine.
                    CopyFile(databaseFilePathTemplate, databaseFilePathInstance);
                    CopyFile(databaseLogFilePathTemplate, databaseLogFilePathInstance);

                    // Set access rights
                    SetAccessRights(databaseName, Path.GetDirectoryName(databaseFilePathTemplate));
                }

                if (databaseInstanceNumber != 0)
                {
                    // The copy is attached under the instance name. Its logical file names still
                    // match the original until the next step renames them.
                    AttachDatabase(databaseInstanceName, databaseFilePathInstance, databaseLogFilePathInstance);
                    ChangeFileLogicalName(databaseName, databaseInstanceName);
                }

                // Attach original
                else
                {
                    // For instance 0 the original database comes back from its untouched files;
                    // the copied _0 files stay detached as templates.
                    AttachDatabase(databaseName, databaseFilePathTemplate, databaseLogFilePathTemplate);
                }
            }
            else
            {
                // Found by logical name; the files are reused as they are, not copied again.
                Console.WriteLine("Database copy: reusing existing " + databaseInstanceName + " (may be stale if previous run did not drop)");
            }
        }

        /// <summary>
        /// Runs /bin/chmod -R with the given mode: path "/data/Shop_2.mdf" and "666" give the
        /// arguments -R 666 "/data/Shop_2.mdf". A blank path throws ArgumentException, and a
        /// non-zero exit code throws with chmod's error output.
        /// </summary>
        public static void RunChmodRecursive(string path, string permissions = "777")
        {
            if (string.IsNullOrWhiteSpace(path))
                throw new ArgumentException("Path must not be empty");

            // Build the arguments: -R for recursive, then permissions, then path
            string args = $"-R {permissions} \"{path}\"";

            ProcessStartInfo psi = new ProcessStartInfo
            {
                FileName = "/bin/chmod",
                Arguments = args,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };

            using Process proc = new Process { StartInfo = psi };
            proc.Start();

            // Both streams are read to the end before waiting, and only a successful run prints
            // its output.
            string output = proc.StandardOutput.ReadToEnd();
            string error = proc.StandardError.ReadToEnd();
            proc.WaitForExit();

            if (proc.ExitCode != 0)
                throw new Exception($"chmod failed: {error}");

            Console.WriteLine("chmod output: " + output);
        }


        /// <summary>
        /// Worked example: catalog "Shop" and instance 3 return ("Shop", "Shop3"), and from then on
        /// this instance connects to Shop3.
        /// </summary>
        private (string originalDatabaseName, string databaseInstanceName) CloneConnectionSettingsAndSetupForDatabaseCopy(int databaseInstanceNumber, bool changeGlobalConnectionString)
        {
            // A copy is changed so that the shared settings object keeps the original string,
            // unless changeGlobalConnectionString asks for it to be changed as well.
            var newConnectionSettings = _connectionSettings.Copy();

            var connectionStringBuilder = new SqlConnectionStringBuilder(newConnectionSettings.ConnectionString);
            string originalDatabaseName = connectionStringBuilder.InitialCatalog;

            string databaseInstanceName = originalDatabaseName + databaseInstanceNumber;
            connectionStringBuilder.InitialCatalog = databaseInstanceName;
            newConnectionSettings.ConnectionString = connectionStringBuilder.ConnectionString;

            if (changeGlobalConnectionString)
                _connectionSettings.ConnectionString = connectionStringBuilder.ConnectionString;

            // From here on every connection of this instance, except useMaster ones, targets the
            // copy.
            _connectionSettings = newConnectionSettings;

            return (originalDatabaseName, databaseInstanceName);
        }

        /// <summary>
        /// Get the physical data file or transaction log file location of the database
        /// </summary>
        /// <param name="databaseName">Name of database</param>
        /// <param name="type">0 = database file, 1 = transaction log file</param>
        public string GetDatabaseFilePath(string databaseName, int type)
        {
            // sys.master_files covers all databases on the server. Type 0 is the data file and
            // type 1 the log, and name is the logical file name, not the database name. Single
            // quotes are doubled, so O'Brien becomes O''Brien inside the literal.
            string sql = $@"SELECT physical_name FROM sys.master_files where type = {type} and name = '{EscapeLiteral(databaseName)}'";

            object filepath = ExecuteSQLScalar(sql, useMaster: true);

            return (string)filepath;
        }

        /// <summary>
        /// Detach the database
        /// </summary>
        public bool DetachDatabase(string databaseName)
        {
            // Single-user mode WITH ROLLBACK IMMEDIATE ends other sessions and rolls back their
            // transactions, so setting the database offline and detaching cannot be blocked. The
            // 'true' argument to sp_detach_db skips its statistics update.
            string sql = $@"ALTER DATABASE {QuoteIdentifier(databaseName)} SET SINGLE_USER WITH ROLLBACK IMMEDIATE
ALTER DATABASE {QuoteIdentifier(databaseName)} SET OFFLINE WITH ROLLBACK IMMEDIATE
EXEC sp_detach_db '{EscapeLiteral(databaseName)}', 'true'";

            bool result = ExecuteSQLNoResult(sql, useMaster: true);

            return result;
        }

        /// <summary>
        /// Attach the database
        /// </summary>
        public bool AttachDatabase(string databaseName, string dataFilePath, string logFilePath)
        {
            // FOR ATTACH_REBUILD_LOG lets SQL Server rebuild the log if needed. When a log path is
            // given, the log file spec is added with the logical name set to the name plus "_log".
            string sql = $@"CREATE DATABASE {QuoteIdentifier(databaseName)} ON (NAME = '{EscapeLiteral(databaseName)}', FILENAME = '{EscapeLiteral(dataFilePath)}') FOR ATTACH_REBUILD_LOG";
            if (!string.IsNullOrEmpty(logFilePath))
            {
                sql = $@"CREATE DATABASE {QuoteIdentifier(databaseName)} ON (NAME = '{EscapeLiteral(databaseName)}', FILENAME = '{EscapeLiteral(dataFilePath)}'), (NAME = '{EscapeLiteral(databaseName)}_log', FILENAME = '{EscapeLiteral(logFilePath)}') FOR ATTACH_REBUILD_LOG";
            }

            bool result = ExecuteSQLNoResult(sql, useMaster: true);

            return result;
        }

        /// <summary>
        /// Change file names (the file names - not current database name)
        /// </summary>
        public bool ChangeFileLogicalName(string oldDatabaseName, string newDatabaseName)
        {
            string sql = $@"ALTER DATABASE {QuoteIdentifier(newDatabaseName)} MODIFY FILE (NAME='{EscapeLiteral(oldDatabaseName)}', NEWNAME='{EscapeLiteral(newDatabaseName)}')";
            // The result of the data-file rename is ignored; only the log-file rename decides the
            // return value.
            ExecuteSQLNoResult(sql, useMaster: true);

            sql = $@"ALTER DATABASE {QuoteIdentifier(newDatabaseName)} MODIFY FILE (NAME='{EscapeLiteral(oldDatabaseName)}_log', NEWNAME='{EscapeLiteral(newDatabaseName)}_log')";
            bool result = ExecuteSQLNoResult(sql, useMaster: true);

            return result;
        }

        /// <summary>
        /// Set access rights so a new database can be attached
        /// </summary>
        public bool SetAccessRights(string databaseName, string folder)
        {
            // For folder D:\Data and name Shop, grants the Users group full control on
            // D:\Data\*Shop*, which matches every file whose name contains the database name. It
            // runs on the server's machine.
            string sql = $"EXEC xp_cmdshell 'icacls \"{EscapeCommandLiteral(folder)}\\*{EscapeCommandLiteral(databaseName)}*\" /grant Users:F'";
            bool result = ExecuteSQLNoResult(sql, useMaster: true);

            return result;
        }

        /// <summary>
        /// Copy a file
        /// </summary>
        public bool CopyFile(string sourcePath, string destinationPath)
        {
            // Turns xp_cmdshell on, then hides advanced options again; the result of this batch is
            // not checked before the copy runs.
            string sql = "EXECUTE sp_configure 'show advanced options', 1;" +
                         "RECONFIGURE;" +
                         "EXECUTE sp_configure 'xp_cmdshell', 1;" +
                         "RECONFIGURE;" +
                         "EXECUTE sp_configure 'show advanced options', 0;" +
                         "RECONFIGURE";

            ExecuteSQLNoResult(sql, useMaster: true);

            // The doubled quotes in the verbatim string become single double-quotes, so copy
            // receives both paths quoted and paths with spaces work.
            sql = $@"EXEC xp_cmdshell 'copy ""{EscapeCommandLiteral(sourcePath)}"" ""{EscapeCommandLiteral(destinationPath)}""'";

            bool result = ExecuteSQLNoResult(sql, useMaster: true);

            return result;
        }

        private static string QuoteIdentifier(string name)
        {
            // Brackets and doubled closing brackets: "a]b" becomes "[a]]b]", and null becomes
            // "[]".
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        private static string EscapeLiteral(string value)
        {
            // Doubles single quotes for use inside a SQL string literal; null stays null.
            return value?.Replace("'", "''");
        }

        private static string EscapeCommandLiteral(string value)
        {
            // Double quotes are removed first so a value cannot end the quoted command argument;
            // then single quotes are doubled for the enclosing SQL literal.
            return EscapeLiteral(value?.Replace("\"", ""));
        }

        /// <summary>
        /// Matches "COLLATE", one word of letters, digits or underscores, and a space; used by
        /// ExecuteSQLNoResult to remove collations.
        /// </summary>
        [GeneratedRegex("COLLATE \\w* ")]
        private static partial Regex CollateClauseRegex();

        #endregion Methods
    }
}
