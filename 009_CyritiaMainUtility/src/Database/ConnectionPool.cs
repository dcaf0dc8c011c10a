/*
 * Hands out open SqlConnections in two modes chosen by the caller's connectionPool flag. In pooled
 * mode, idle open connections wait in a FIFO queue per connection string and are reused.
 * AcquireConnection takes one through GetAvailableConnection or opens a new one, and
 * ReleaseConnection puts it back through AddAvailableConnection or closes it.
 * _connectionStringLookup ties each pooled connection to its string so it can be queued again. In
 * unpooled mode a 50-slot SemaphoreQueue caps how many connections are out at once, so each
 * unpooled AcquireConnection must be matched by one unpooled ReleaseConnection, even when it
 * returned null.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Cyritia.Main.Utility.Database
{
    public class ConnectionPool
    {
        public ConnectionPool()
        {
        }
        /// <summary>
        /// Guards every read and write of the queues; Queue&lt;T&gt; is not thread-safe, so the
        /// concurrent dictionary around it does not protect Enqueue and Dequeue.
        /// </summary>
        private readonly object _obj = new object();

        private readonly ConcurrentDictionary<string, Queue<SqlConnection>> _availableConnections =
            new ConcurrentDictionary<string, Queue<SqlConnection>>();
        /// <summary>
        /// Filled by OpenConnection only for pooled connections and emptied by CloseConnection;
        /// AddAvailableConnection throws, then catches and logs, for a connection not found here.
        /// </summary>
        private readonly ConcurrentDictionary<SqlConnection, string> _connectionStringLookup =
            new ConcurrentDictionary<SqlConnection, string>();
        /// <summary>
        /// 50 initial and 50 maximum slots: the 51st unpooled caller blocks in Wait until a
        /// release.
        /// </summary>
        private readonly SemaphoreQueue semaphore = new SemaphoreQueue(50, 50);
        public string LatestErrorMessage { get; set; }

        /// <summary>
        /// Called only under _obj. Returns null when the string has no queue yet or its queue is
        /// empty, which tells the caller to open a new connection.
        /// </summary>
        SqlConnection GetAvailableConnection(string connectionString)
        {
            try
            {
                if (_availableConnections.ContainsKey(connectionString))
                {
                    var queue = _availableConnections[connectionString];
                    if (queue.Count == 0)
                    {
                        return null;
                    }
                    LatestErrorMessage = "";
                    return queue.Dequeue();
                }

                return null;
            }
            catch (Exception ex)
            {
                LatestErrorMessage = ex.ToString();
                Util.LogError(ex);
                return null;
            }
        }

        void AddAvailableConnection(SqlConnection dbc)
        {
            try
            {
                var connectionString = _connectionStringLookup[dbc];
                if (!_availableConnections.ContainsKey(connectionString))
                {
                    _availableConnections[connectionString] = new Queue<SqlConnection>();
                }
                var queue = _availableConnections[connectionString];
                // Keeps at most three idle connections per string: Enqueue runs at counts 0, 1 and
                // 2, and a fourth is closed instead.
                if (queue.Count > 2)
                {
                    // Too many connections in the pool
                    CloseConnection(dbc, true);
                }
                else
                {
                    queue.Enqueue(dbc);
                }
                LatestErrorMessage = "";
            }
            catch (Exception ex)
            {
                LatestErrorMessage = ex.ToString();
                Util.LogError(ex);
            }
        }

        SqlConnection OpenConnection(string connectionString, bool connectionPool, int retries)
        {
            var count = 0;
            // count is raised before each attempt, so retries of 3 gives attempts 1 to 3, and
            // retries of zero or less returns null without trying.
            while (count++ < retries)
            {
                try
                {
                    var dbc = new SqlConnection {ConnectionString = connectionString};
                    dbc.Open();
                    if (connectionPool)
                    {
                        _connectionStringLookup[dbc] = connectionString;
                    }
                    LatestErrorMessage = null;
                    return dbc;
                }
                catch (SqlException ex)
                {
                    if (count < retries)
                    {
                        Console.WriteLine("ConnectionPool.OpenConnection: *****");
                    }
                    switch (ex.Number)
                    {
                        case -2:
                        case 4060:
                            // Timeout || Open database error
                            Console.WriteLine(ex.ToString());
                            break;

                        case 18456:// Invalid login
                            Console.WriteLine(ex.ToString());
                            // Ends the loop with no further attempt and leaves LatestErrorMessage
                            // unchanged; other SQL errors fall through and are retried.
                            return null;

                        default:
                            Util.LogError(ex);
                            break;
                    }
                    LatestErrorMessage = ex.ToString();
                }
                catch (Exception ex)
                {
                    // For non-SQL errors the message is recorded and logged only on the final
                    // attempt.
                    if (count < retries)
                    {
                        Console.WriteLine("ConnectionPool.OpenConnection: ******");
                    }
                    else
                    {
                        LatestErrorMessage = ex.ToString();
                        Util.LogError(ex);
                    }
                }
            }
            return null;
        }

        void CloseConnection(SqlConnection dbc, bool connectionPool)
        {
            try
            {
                if (connectionPool)
                {
                    // Dropping the mapping keeps the lookup from holding connections that are
                    // closed and will not be queued again.
                    _connectionStringLookup.TryRemove(dbc, out var val);
                }
                dbc.Close();
                LatestErrorMessage = "";
            }
            catch (Exception ex)
            {
                LatestErrorMessage = ex.ToString();
                Util.LogError(ex);
            }
        }

        public SqlConnection AcquireConnection(string connectionString, bool connectionPool)
        {
            if (connectionPool) // connectionPool true
            {
                lock (_obj)
                {
                    try
                    {
                        var dbc = GetAvailableConnection(connectionString);
                        if (dbc == null)
                        {
                            LatestErrorMessage = "";
                            // There were no available connections in the pool, so create a new one.
                            return OpenConnection(connectionString, connectionPool, 3);
                        }

                        // Check that the connection is still open. It was in the pool, but that does not
                        // guarantee that it is still open.
                        if (dbc.State == ConnectionState.Open)
                        {
                            return dbc;
                        }

                        // The connection was closed, remove it from the pool.
                        ReleaseConnection(dbc, true);
                        LatestErrorMessage = "";
                        // ReleaseConnection above took _obj again on this thread; Monitor locks
                        // are re-entrant, so this does not deadlock, and the closed connection
                        // went to CloseConnection.
                        return OpenConnection(connectionString, connectionPool, 3);
                    }
                    catch (Exception ex)
                    {
                        LatestErrorMessage = ex.ToString();
                        Util.LogError(ex);
                        return null;
                    }
                }
            }
            // Unpooled path: blocks for a semaphore slot and keeps it even if OpenConnection
            // returns null, so the caller must still call ReleaseConnection.
            semaphore.Wait();
            return OpenConnection(connectionString, connectionPool, 3);
        }

        public void ReleaseConnection(SqlConnection dbc, bool connectionPool)
        {
            // A non-null pooled connection goes back to the pool if still open. A null or unpooled
            // connection is closed when present, and that branch always gives back one semaphore
            // slot.
            if (dbc != null && connectionPool)
            {
                lock (_obj)
                {
                    if (dbc.State == ConnectionState.Open)
                    {
                        AddAvailableConnection(dbc);
                    }
                    else
                    {
                        CloseConnection(dbc, connectionPool);
                    }
                }
            }
            else
            {
                if (dbc != null)
                {
                    CloseConnection(dbc, connectionPool);
                }
                semaphore.Release();
            }
        }
    }
}
