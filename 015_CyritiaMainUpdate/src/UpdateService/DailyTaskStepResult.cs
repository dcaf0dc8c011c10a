/*
 * Holds the outcome of one daily task step, its timing, and a readable description used in log
 * lines. A step starts out as performed and successful, and LogStatus is meant to be called twice,
 * first with start true to stamp the start time and then with start false to stamp the end time
 * and log the duration and result.
 */
using System;

namespace Cyritia.Main.Update.UpdateService
{
    public class DailyTaskStepResult
    {
        public enum Steps
        {
            /// <summary>
            /// The negative values and All select groups of steps rather than one step, so
            /// Description returns an empty string for them.
            /// </summary>
            AllExceptBackup = -2,
            AllExceptSendLogs = -1,
            All = 0,
            BackupDatabase = 1,
            DailyCleanup = 3,
            DatabaseMaintenance = 5,
            SendDispatchSnapshot = 7,
            SendDispatchLog = 8,
            SendInvoiceLog = 9,
            CleanupExternalOrderLog = 10,
            SystemQuery = 11,
            SendActiveDevices = 12,
            AutoGenerateScheduledOrders = 13,
            SendEDIData = 14,
        }

        public Steps Step { get; set; }
        public bool Performed { get; set; }
        public bool Result { get; set; }
        /// <summary>
        /// Text passed to the log when Result is false.
        /// </summary>
        public string ErrorMesssage { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public string BackupFilePath { get; set; }
        public string Description
        {
            get
            {
                switch (Step)
                {
                    case Steps.BackupDatabase:
                        return "Backup";
                    case Steps.DailyCleanup:
                        return "Daily Cleanup";
                    case Steps.DatabaseMaintenance:
                        return "Database maintenance";
                    case Steps.SendDispatchSnapshot:
                        return "Send dispatch snapshot";
                    case Steps.SendDispatchLog:
                        return "Send dispatch log";
                    case Steps.SendInvoiceLog:
                        return "Send invoice log";
                    case Steps.CleanupExternalOrderLog:
                        return "Cleanup ExternalOrderLog";
                    case Steps.SystemQuery:
                        return "System Query";
                    case Steps.SendActiveDevices:
                        return "Send active devices";
                    case Steps.AutoGenerateScheduledOrders:
                        return "Automatic generation of scheduled orders";
                    case Steps.SendEDIData:
                        return "Send EDI data";
                    default:
                        return "";
                }
            }
        }

        public DailyTaskStepResult(Steps step)
        {
            Step = step;
            // Defaults count the step as done and successful until the caller sets Result to false
            // and fills ErrorMesssage.
            Performed = true;
            Result = true;
            ErrorMesssage = "";
            StartTime = null;
            EndTime = null;
        }

        public void LogStatus(int? OFF_Id, UpdateTool tool, bool start)
        {
            // A "- " prefix is added when an OFF_Id is given.
            string infoLine = OFF_Id.HasValue ? "- Daily Tasks: " : "Daily Tasks: ";

            if (start)
            {
                StartTime = Utility.Time.Now;
                tool.LogStepStatus(OFF_Id, infoLine + Description + " started");
                // The start call only stamps StartTime and logs; the end values are left
                // untouched.
                return;
            }

            EndTime = Utility.Time.Now;
            if (Result)
            {
                // Elapsed time is truncated to whole seconds: a start at 10:00:00.0 and an end at
                // 10:01:05.8 log "65 seconds". If the start call was skipped, StartTime is null
                // and the difference is taken from DateTime.MinValue.
                tool.LogStepStatus(OFF_Id, infoLine + Description + " done in " + ((int)(EndTime.Value.Subtract(StartTime.GetValueOrDefault()).TotalSeconds)) + " seconds");
            }
            else
            {
                // Failure logs the same duration but marks the entry as an error and attaches
                // ErrorMesssage.
                tool.LogStepStatus(OFF_Id, infoLine + Description + " failed in " + ((int)(EndTime.Value.Subtract(StartTime.GetValueOrDefault()).TotalSeconds)) + " seconds", true, ErrorMesssage);
            }
        }
    }
}
