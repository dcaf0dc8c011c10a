/*
 * Records one executed command for the DatabaseAccess log event: its procedure name, its duration
 * in milliseconds, optional error text and its GetStoredProcedureCall rendering. The rendering is
 * made in the constructor, so it shows the parameter values at that moment. HasErorrMessage gives
 * "Yes" or an empty string.
 */
using Microsoft.Data.SqlClient;

namespace Cyritia.Main.Utility.Database
{
    public class ExecutedCommandInformation
    {
        public string? StoredProcedureName { get; set; }

        public int ExecutionTime { get; set; }

        public string? ErrorMessage { get; set; }

        public string? CommandText { get; set; }

        public string HasErorrMessage => string.IsNullOrEmpty(ErrorMessage) ? string.Empty : "Yes";

        public ExecutedCommandInformation(string storedProcedureName, SqlCommand cmd, int executionTimeInMs, string errorMessage = null)
        {
            this.StoredProcedureName = storedProcedureName;
            this.ExecutionTime = executionTimeInMs;
            this.ErrorMessage = errorMessage;
            this.CommandText = DatabaseAccess.GetStoredProcedureCall(cmd);
        }
    }
}
