/*
 * Runs an installation's update against the update server. NewVersionAvailable and GetActions
 * decide whether and what to run, PerformUpdateActions carries the checked steps through
 * PerformUpdateAction and records progress in UpdateActions.json, and the service-control methods
 * restart the service between the two halves of a run. Step numbers pass between three places: the
 * update server, the progress file's [action, result] pairs and the rows rebuilt by
 * LoadUpdateActionsAndResultsFromFile, so UpdateActions and the stored results must keep their
 * numeric values. Each read of Access asks the factory for a new main-service proxy, and each
 * server client is built with ApiKey. Daily tasks form a separate path: PerformDailyTasks picks
 * the steps, runs each one for one office or for all offices through PerformDailyTask, and uploads
 * the results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.ServiceProcess;
using System.Text;
using System.Text.Json;
using System.Threading;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Common.ProgressBar;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Server.Interfaces.Update;
using Cyritia.Main.Update.Compare;
using Cyritia.Main.Update.Tools;
using Cyritia.Main.Update.UpdateService.UpdateServerApi;
using Cyritia.Main.Update.UpdateService.UpdateServerApi.Data;
using Cyritia.Main.Utility;
using URT = Cyritia.Main.Update.UpdateService.UpdateActionViewModel.URT_UpdateStepResultType;

namespace Cyritia.Main.Update.UpdateService
{
    /// <summary>
    /// The update flows of the update service and the manual update window: asks the update
    /// server whether and to which version to update, runs the chosen steps in order, keeps their
    /// results in a file so a run interrupted by the self-update goes on where it stopped, reports
    /// each step to the update server, and runs the daily tasks.
    /// </summary>
    public class UpdateTool
    {
        /// <summary>
        /// Step numbers as the update server sends them in UpdateSteps and as the progress file
        /// stores them, so existing values must not be renumbered. The steps run in this order.
        /// </summary>
        public enum UpdateActions
        {
            DownloadFiles = 1,
            UploadPrograms = 2,
            /// <summary>
            /// Ends the first half of a run. PerformUpdateActions returns SelfUpdate right after
            /// this step, and the restarted copy marks it done through SetSelfUpdateComplete.
            /// </summary>
            SelfUpdate = 3,
            StopPrograms = 4,
            BackupDatabase = 5,
            UpdateDatabaseStructure = 6,
            RunChangeScripts = 7,
            UpdateTerminology = 8,
            UpdatePrograms = 9,
            StartPrograms = 10,
            /// <summary>
            /// This value and the next are left out of ActionSets.All. GetActions lists them only
            /// when includeShrinkDatabase or includeRestoreBackup asks for them.
            /// </summary>
            ShrinkDatabase = 11,
            RestoreBackup = 12
        }

        /// <summary>
        /// Named groups of steps that GetActionsOfSet turns into lists. None yields an empty list,
        /// so every row starts unchecked.
        /// </summary>
        public enum ActionSets
        {
            None,
            All,
            BeforeSelfUpdate,
            AfterSelfUpdate,
            ShrinkDatabase,
            RestoreBackup
        }

        /// <summary>
        /// SelfUpdate means the run stopped on purpose at the self-update step and is not finished
        /// yet.
        /// </summary>
        public enum UpdateResult
        {
            Success,
            Failed,
            SelfUpdate
        }

        /// <summary>
        /// Failed wins over the other two values when any order fails, even if other orders were
        /// generated.
        /// </summary>
        public enum GenerateScheduledOrdersResult
        {
            Failed,
            SuccessfullyGeneratedOrders,
            FoundNoOrdersToGenerate
        }

        /// <summary>
        /// Steps 1 to 3, which run before the service replaces itself. AfterSelfUpdate is the rest
        /// of the update, which is steps 4 to 10.
        /// </summary>
        private static readonly UpdateActions[] BeforeSelfUpdateActions = { UpdateActions.DownloadFiles, UpdateActions.UploadPrograms, UpdateActions.SelfUpdate };

        /// <summary>
        /// A mini update brings the database up to the new version and leaves the programs as
        /// they are.
        /// </summary>
        private static readonly UpdateActions[] ProgramActions = { UpdateActions.UploadPrograms, UpdateActions.SelfUpdate, UpdateActions.StopPrograms, UpdateActions.UpdatePrograms, UpdateActions.StartPrograms };

        /// <summary>
        /// Optional. When it is null, LogStepStatus still writes to the diagnostics socket.
        /// </summary>
        private readonly ILog _log;
        private readonly IProgressBarDialog _progressBarDialog;
        private readonly IMessageboxDialogService _messageboxDialogService;
        /// <summary>
        /// When this is false, the progress bar message is never touched, even if a dialog is
        /// given.
        /// </summary>
        private readonly bool _gui;
        /// <summary>
        /// Used only by GenerateScheduledOrders to create each order.
        /// </summary>
        private readonly IDeliveryHelper _deliveryHelper;

        /// <summary>
        /// The version the change steps start from; read from the database unless set.
        /// </summary>
        public string CurrentVersion { get; set; }

        public UpdateTool(ILog log, IProgressBarDialog progressBarDialog, IMessageboxDialogService messageboxDialogService, bool gui, IDeliveryHelper deliveryHelper)
        {
            _log = log;
            _progressBarDialog = progressBarDialog;
            _messageboxDialogService = messageboxDialogService;
            _gui = gui;
            _deliveryHelper = deliveryHelper;
        }

        /// <summary>
        /// Each read calls the factory. Methods that use the service several times keep one
        /// instance in a local variable.
        /// </summary>
        private IMainService Access => ServerProxyFactory.CreateUpdateMainServiceObject();

        /// <summary>
        /// The update server knows an installation by its licence key, which the installation
        /// tool stores as the system guid.
        /// </summary>
        private string ApiKey => new SystemInformation(Access).SYS_Guid.ToString();

        /// <summary>
        /// Settings.Path takes priority. The progress file and UpdateBackup.txt use the current
        /// directory instead, whatever this setting is.
        /// </summary>
        private string WorkFolder => Settings.Path ?? Util.GetCurrentDirectory();

        /// <summary>
        /// One subfolder per version, for example Download/&lt;version&gt; under the work folder.
        /// The download step writes the files there and the later steps read them back.
        /// </summary>
        private string DownloadFolder(string version) => Path.Combine(WorkFolder, "Download", version);

        /// <summary>
        /// Lives beside the running program, so a copy started from another folder does not see
        /// this file.
        /// </summary>
        private string ActionsFilePath => Path.Combine(Util.GetCurrentDirectory(), "UpdateActions.json");

        /// <summary>
        /// The Initial Catalog of the connection string. Backup, restore and the sp_helpdb queries
        /// all use this name.
        /// </summary>
        private static string DatabaseName => new Microsoft.Data.SqlClient.SqlConnectionStringBuilder(CallerBase.ConnectionString).InitialCatalog;

        #region logging and arguments

        /// <summary>
        /// Sends the text to three places: the diagnostics socket with a timestamp, the log when
        /// one exists, and the progress dialog when running with a GUI.
        /// </summary>
        public void LogStepStatus(int? OFF_Id, string text, bool error = false, string errorMessage = null)
        {
            DiagnosticsSocket.WriteMessage(DateTime.Now.ToLongTimeString() + " " + text);
            _log?.AddLog(text, error, errorMessage);
            if (_gui && _progressBarDialog != null)
            {
                _progressBarDialog.Message = text;
            }
        }

        /// <summary>
        /// One command line argument in the form ArgumentParser reads: " /name:"value"".
        /// </summary>
        public string GetValue(string name, object value)
        {
            // For example GetValue("office", 3) gives  /office:"3", with a leading space so calls
            // can be joined one after another.
            return " /" + name + ":\"" + value + "\"";
        }

        #endregion

        #region versions

        public string GetCurrentVersion()
        {
            // Caches the database's version in CurrentVersion. Later calls that use CurrentVersion
            // ?? GetCurrentVersion() then skip the server round trip.
            CurrentVersion = Access.GetOfficeVersion();
            return CurrentVersion;
        }

        public string GetTargetVersion(int OFF_Id)
        {
            return new UpdateClient(null, ApiKey).GetTargetVersion();
        }

        /// <summary>
        /// Tells the update server the version, size and free disk space of this installation;
        /// its answer says whether to update now and which steps to run. Null when the server
        /// cannot be asked.
        /// </summary>
        public UpdateIsNewVersionAvailableResult NewVersionAvailable(bool log)
        {
            // Any failure, whether in the database queries or in the server call, is logged and
            // turns into a null result.
            try
            {
                var access = Access;
                var databaseName = DatabaseName;
                int databaseSizeMB = 0;
                var spaceUsed = access.GetDatabaseSpaceUsed(databaseName);
                // When sp_spaceused gives no usable size, zero is sent as the database size.
                if (!Util.DataSetEmpty(spaceUsed) && spaceUsed.Tables[0].Columns.Contains("database_size"))
                {
                    // The size text carries a unit. For example, "1234.56 MB" parses to 1234.56
                    // and the cast cuts it to 1234.
                    databaseSizeMB = (int)ParseMegabytes(spaceUsed.Tables[0].Rows[0]["database_size"].ToString());
                }

                // sp_helpdb gives the data and log files in its second table; xp_fixeddrives the
                // free megabytes per drive letter.
                var freeMB = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                var disks = access.GetDatabaseDiskInformation();
                if (!Util.DataSetEmpty(disks))
                {
                    foreach (DataRow dr in disks.Tables[0].Rows)
                    {
                        // The first column holds the drive letter and the second the free
                        // megabytes. A drive letter that appears twice keeps its last value.
                        freeMB[dr[0].ToString()] = Convert.ToInt32(dr[1]);
                    }
                }

                string dataDrive = null, logDrive = null;
                var information = access.GetDatabaseInformation(databaseName);
                if (information != null && information.Tables.Count > 1)
                {
                    foreach (DataRow dr in information.Tables[1].Rows)
                    {
                        // Only the first character of the file path is kept. For a path like
                        // D:\Data\db.mdf this gives "D", which is looked up without regard to
                        // case.
                        var drive = dr["filename"].ToString().Trim().Substring(0, 1);
                        if (dr["usage"].ToString().Contains("log"))
                            logDrive ??= drive;
                        else
                            dataDrive ??= drive;
                    }
                }

                var backupPath = new SystemInformation(access).SYS_DatabaseBackupPath;
                var backupDrive = string.IsNullOrEmpty(backupPath) ? null : backupPath.Substring(0, 1);
                // A drive that is unknown, or that xp_fixeddrives did not list, is reported to the
                // server as zero free megabytes.
                int free(string drive) => drive != null && freeMB.TryGetValue(drive, out var mb) ? mb : 0;

                // The server receives the version, size, SQL Server version and edition, and the
                // free space on the data, log and backup drives.
                var result = new UpdateClient(null, ApiKey).IsNewVersionAvailable(CurrentVersion ?? GetCurrentVersion(), databaseSizeMB,
                    access.GetDatabaseVersion(), access.GetDatabaseEdition(), free(dataDrive), free(logDrive), free(backupDrive));
                if (log && result != null)
                {
                    LogStepStatus(null, "New version available: " + result.UpdateNow + ", keep alive: " + result.KeepAlive);
                }

                return result;
            }
            catch (Exception e)
            {
                Util.LogError(e);
                LogStepStatus(null, "Checking for new version failed", true, e.ToString());
                return null;
            }
        }

        private static decimal ParseMegabytes(string text)
        {
            // Only the part before the first space is parsed, using the invariant culture. Empty
            // or unparsable text gives 0 rather than an exception.
            var parts = text.Trim().Split(' ');
            return decimal.TryParse(parts[0], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var value) ? value : 0;
        }

        #endregion

        #region actions

        /// <summary>
        /// Every step as a row, checked when it belongs to the set. Shrink and restore are listed
        /// only when asked for, as they are not part of an update.
        /// </summary>
        public List<UpdateActionViewModel> GetActions(ActionSets actionSet, bool miniUpdate, bool includeShrinkDatabase, bool includeRestoreBackup)
        {
            var chosen = GetActionsOfSet(actionSet);
            if (miniUpdate)
            {
                // A mini update drops the ProgramActions steps from the chosen set. For
                // ActionSets.All this leaves DownloadFiles, BackupDatabase,
                // UpdateDatabaseStructure, RunChangeScripts and UpdateTerminology.
                chosen = chosen.Except(ProgramActions).ToList();
            }

            var result = new List<UpdateActionViewModel>();
            // Enum.GetValues returns the steps sorted by value. Rows therefore come out in step
            // order, which is the order PerformUpdateActions runs them.
            foreach (UpdateActions action in Enum.GetValues(typeof(UpdateActions)))
            {
                if ((action == UpdateActions.ShrinkDatabase && !includeShrinkDatabase) || (action == UpdateActions.RestoreBackup && !includeRestoreBackup))
                    continue;

                // Unchosen steps still get a row, unchecked, so the full list can be shown and
                // stored in the progress file.
                result.Add(new UpdateActionViewModel(action, chosen.Contains(action)));
            }

            return result;
        }

        /// <summary>
        /// The steps the update server asked for; without a list, a whole update.
        /// </summary>
        public List<UpdateActionViewModel> GetActions(int[] updateSteps)
        {
            if (updateSteps == null)
                return GetActions(ActionSets.All, false, false, false);

            // Shrink and restore rows are not built here. A 11 or 12 in updateSteps therefore has
            // no row to check and is dropped.
            var result = GetActions(ActionSets.None, false, false, false);
            foreach (var action in result)
            {
                // A row is checked only when the server's list holds its step number. For example,
                // { 1, 2, 3 } checks the three steps before the self-update.
                action.IsChecked = updateSteps.Contains((int)action.Action);
            }

            return result;
        }

        private static List<UpdateActions> GetActionsOfSet(ActionSets actionSet)
        {
            // The base list for All and AfterSelfUpdate: steps 1 to 10 in value order, without
            // shrink and restore.
            var all = Enum.GetValues(typeof(UpdateActions)).Cast<UpdateActions>().Where(a => a != UpdateActions.ShrinkDatabase && a != UpdateActions.RestoreBackup).ToList();
            switch (actionSet)
            {
                case ActionSets.All:
                    return all;
                case ActionSets.BeforeSelfUpdate:
                    return BeforeSelfUpdateActions.ToList();
                case ActionSets.AfterSelfUpdate:
                    return all.Except(BeforeSelfUpdateActions).ToList();
                case ActionSets.ShrinkDatabase:
                    // Shrink and restore are wrapped in a stop and start of the programs, so no
                    // program uses the database while it changes.
                    return new List<UpdateActions> { UpdateActions.StopPrograms, UpdateActions.ShrinkDatabase, UpdateActions.StartPrograms };
                case ActionSets.RestoreBackup:
                    return new List<UpdateActions> { UpdateActions.StopPrograms, UpdateActions.RestoreBackup, UpdateActions.StartPrograms };
                default:
                    return new List<UpdateActions>();
            }
        }

        /// <summary>
        /// Runs the checked steps that have no result yet, in order. Unchecked steps are stored
        /// as ignored so a resumed run does not pick them up. The self-update step ends the run
        /// with SelfUpdate: the caller starts the new copy, which goes on from the stored file.
        /// A failed step ends the run, unless the operator is asked and chooses to go on.
        /// </summary>
        public UpdateResult PerformUpdateActions(int OFF_Id, int CUU_Id, string targetVersion, int? singleTableUpdateSizeLimit, List<UpdateActionViewModel> actions,
            bool askOnError = false, bool allowComputersWithOnlyUpdateSatelliteAndClient = false)
        {
            var client = new UpdateClient(null, ApiKey);
            // Only a fresh run, where no row has a result, tells the server an update started. A
            // run resumed from the progress file skips this call.
            if (actions.All(a => a.Result == null))
            {
                client.SetUpdateStarted();
            }

            // Unchecked rows without a result become Ignored. This keeps them out of the run loop,
            // and the saved file shows them as settled.
            foreach (var action in actions.Where(a => !a.IsChecked && a.Result == null))
            {
                action.Result = URT.Ignored;
            }

            // Saving before the first step means an interruption at any point leaves a file that
            // matches the rows.
            SaveUpdateActionsAndResultsToFile(CUU_Id, actions);
            bool failed = false;
            // Rows that already have a result, such as those loaded from the file after a
            // self-update, are skipped. Only open, checked steps run.
            foreach (var action in actions.Where(a => a.IsChecked && a.Result == null))
            {
                LogStepStatus(OFF_Id, "Update step " + action.Name + " started");
                string errorMessage = "";
                URT result;
                try
                {
                    // Exceptions thrown by a step are caught here and recorded as an Error result
                    // with the full exception text as the message.
                    result = PerformUpdateAction(OFF_Id, action.Action, targetVersion, singleTableUpdateSizeLimit, allowComputersWithOnlyUpdateSatelliteAndClient, ref errorMessage);
                }
                catch (Exception e)
                {
                    Util.LogError(e);
                    errorMessage = e.ToString();
                    result = URT.Error;
                }

                action.Result = result;
                action.Completed = true;
                // The row is unchecked once it has run, so passing the same list in again does not
                // repeat the step.
                action.IsChecked = false;
                // The file is written before the server is told. A crash during the report still
                // leaves the step recorded locally and it will not run twice.
                SaveUpdateActionsAndResultsToFile(CUU_Id, actions);
                // URT is cast to the server's step result type by number, so both enums must keep
                // matching values.
                client.SetUpdateStepCompleted((int)action.Action, (UpdateClient.UpdateStepResults)result, errorMessage);
                LogStepStatus(OFF_Id, "Update step " + action.Name + " " + result, result == URT.Error, errorMessage);

                if (result == URT.Error)
                {
                    // A Warning result, as StartPrograms gives when the start command fails, does
                    // not set this flag and does not stop the run.
                    failed = true;
                    // Without askOnError, or without a dialog service, the first error ends the
                    // run. A Yes answer lets later steps run, but the run still ends as Failed.
                    if (!askOnError || _messageboxDialogService == null || _messageboxDialogService.Show("Update step " + action.Name + " failed. Continue with the next step?",
                            "Update", MyMessageBoxButton.YesNo, MyMessageBoxImage.Warning) != MyMessageBoxResult.Yes)
                    {
                        return UpdateResult.Failed;
                    }
                }
                else if (action.Action == UpdateActions.SelfUpdate)
                {
                    // The self-update step always succeeds here. The run stops so the caller can
                    // start the new copy, and the office version stays unchanged.
                    return UpdateResult.SelfUpdate;
                }
            }

            if (failed)
                return UpdateResult.Failed;

            // The office version moves to the target only after every step ran without Error.
            Access.SetOfficeVersion(targetVersion);
            return UpdateResult.Success;
        }

        private URT PerformUpdateAction(int OFF_Id, UpdateActions action, string targetVersion, int? singleTableUpdateSizeLimit, bool allowComputersWithOnlyUpdateSatelliteAndClient, ref string errorMessage)
        {
            var access = Access;
            // Every step gets the same per-version download folder, even those that do not use it.
            var folder = DownloadFolder(targetVersion);
            switch (action)
            {
                case UpdateActions.DownloadFiles:
                    // The three downloads run in order and the first failure stops the rest.
                    // Binaries keep their archive type and get unpacked; the snapshot and
                    // terminology get fixed names that later steps read.
                    return DownloadFile(targetVersion, UpdateClient.FileTypes.Binaries, OFF_Id, null, folder)
                           && DownloadFile(targetVersion, UpdateClient.FileTypes.Snapshot, OFF_Id, "database.dacpac", folder)
                           && DownloadFile(targetVersion, UpdateClient.FileTypes.Terminology, OFF_Id, "terminology.sql", folder)
                        ? URT.Success : URT.Error;

                case UpdateActions.UploadPrograms:
                    return UploadPrograms(OFF_Id, targetVersion, folder) ? URT.Success : URT.Error;

                case UpdateActions.SelfUpdate:
                    return URT.Success;

                case UpdateActions.StopPrograms:
                    // The update-in-progress flag is set only after all programs answered the stop
                    // command.
                    if (!SendCommandToPrograms(OFF_Id, BMT_BinaryDataMessageType.Stop, allowComputersWithOnlyUpdateSatelliteAndClient))
                        return URT.Error;
                    return access.SetUpdateInProgress(OFF_Id, true) ? URT.Success : URT.Error;

                case UpdateActions.BackupDatabase:
                {
                    // The backup path includes a yyyyMMddHHmm stamp, so each update backup gets
                    // its own file unless two run in the same minute.
                    var path = Path.Combine(new SystemInformation(access).SYS_DatabaseBackupPath, DatabaseName + "_" + Time.Now.ToString("yyyyMMddHHmm") + "_update.bak");
                    // A backup counts only when it also passes verification.
                    if (!access.BackupDatabase(DatabaseName, path, false, true) || !access.VerifyBackup(DatabaseName, path))
                        return URT.Error;
                    // Records the path of the last update backup. The RestoreBackup step reads it
                    // from UpdateBackup.txt in the current directory.
                    File.WriteAllText(Path.Combine(Util.GetCurrentDirectory(), "UpdateBackup.txt"), path);
                    return URT.Success;
                }

                case UpdateActions.UpdateDatabaseStructure:
                {
                    var dacPacPath = Path.Combine(folder, "database.dacpac");
                    // A null limit skips the compare, and the deploy handles every table as it is.
                    if (singleTableUpdateSizeLimit != null)
                    {
                        // Changed tables above the limit lose their foreign keys and other
                        // indexes first, so rebuilding them does not take hours; the deploy
                        // creates them again from the package.
                        foreach (var table in new CompareDatabases().CompareDatabasesAndDacPacs(dacPacPath, CallerBase.ConnectionString).Where(t => t.Action == DatabaseObjectBase.Actions.Change))
                        {
                            if (access.GetTableSize(table.Name) > singleTableUpdateSizeLimit)
                            {
                                access.RemoveForeignKeys(table.Name);
                                access.RemoveNonClusteredIndicies(table.Name);
                            }
                        }
                    }

                    var dacPacTool = new DacPacTool();
                    // Forwards each deploy message to the update log and progress display while
                    // the package is applied.
                    dacPacTool.NewStatus += (s, e) => LogStepStatus(OFF_Id, e.Text, e.Error);
                    return dacPacTool.UpdateDatabaseStructure(CallerBase.ConnectionString, dacPacPath) ? URT.Success : URT.Error;
                }

                case UpdateActions.RunChangeScripts:
                {
                    // The server gives the scripts between the current version and the target as
                    // bytes, which are decoded as UTF-8.
                    var scripts = new UpdateClient(null, ApiKey).GetChangeScripts(CurrentVersion ?? GetCurrentVersion(), targetVersion);
                    // No scripts between the two versions counts as success.
                    if (scripts == null || scripts.Length == 0)
                        return URT.Success;
                    var dacPacTool = new DacPacTool();
                    dacPacTool.NewStatus += (s, e) => LogStepStatus(OFF_Id, e.Text, e.Error);
                    return dacPacTool.PublishChangeScript(CallerBase.ConnectionString, Encoding.UTF8.GetString(scripts)) ? URT.Success : URT.Error;
                }

                case UpdateActions.UpdateTerminology:
                    // Reads the terminology.sql file stored by the download step, so this step
                    // needs DownloadFiles from the same run or an earlier one.
                    return access.UpdateTerminology(File.ReadAllText(Path.Combine(folder, "terminology.sql"))) ? URT.Success : URT.Error;

                case UpdateActions.UpdatePrograms:
                    return SendCommandToPrograms(OFF_Id, BMT_BinaryDataMessageType.Update, allowComputersWithOnlyUpdateSatelliteAndClient) ? URT.Success : URT.Error;

                case UpdateActions.StartPrograms:
                    // The update-in-progress flag is cleared before the start command is sent. A
                    // program that does not answer turns the step into a Warning, not an Error.
                    if (!access.SetUpdateInProgress(OFF_Id, false))
                        return URT.Error;
                    return SendCommandToPrograms(OFF_Id, BMT_BinaryDataMessageType.Start, allowComputersWithOnlyUpdateSatelliteAndClient) ? URT.Success : URT.Warning;

                case UpdateActions.ShrinkDatabase:
                    // The log file is shrunk only after the data removal succeeded.
                    return access.RemoveDataToShrinkDatabase() && access.ShrinkTransactionLogFile() ? URT.Success : URT.Error;

                case UpdateActions.RestoreBackup:
                {
                    // Without an update backup recorded by BackupDatabase, there is nothing to
                    // restore and the step fails with a message.
                    var file = Path.Combine(Util.GetCurrentDirectory(), "UpdateBackup.txt");
                    if (!File.Exists(file))
                    {
                        errorMessage = "No backup taken by an update";
                        return URT.Error;
                    }

                    return access.RestoreDatabase(DatabaseName, File.ReadAllText(file)) ? URT.Success : URT.Error;
                }

                default:
                    // Steps without a case here do nothing and are reported as Ignored.
                    return URT.Ignored;
            }
        }

        /// <summary>
        /// Stores the downloaded program folders as the new version of each program, so the
        /// satellites and the self-update fetch them from the database.
        /// </summary>
        private bool UploadPrograms(int OFF_Id, string version, string folder)
        {
            var programs = Access.GetBinaryDataPrograms();
            // With no programs registered, the upload step fails.
            if (Util.DataSetEmpty(programs))
                return false;

            var upload = new Upload();
            var cache = new UploadedFileCache();
            foreach (DataRow dr in programs.Tables[0].Rows)
            {
                // BDP_Folder names the program's subfolder in the unpacked binaries. The trailing
                // backslash marks it as a folder path for UploadFiles.
                var programFolder = Path.Combine(folder, dr["BDP_Folder"].ToString()) + "\\";
                // A program without a folder in this download is skipped and keeps its stored
                // version.
                if (!Directory.Exists(programFolder))
                    continue;

                LogStepStatus(OFF_Id, "Uploading " + dr["BDP_Name"]);
                // The shared cache is passed to every program's upload. The first failed upload
                // ends the step with false.
                if (!upload.UploadFiles(OFF_Id, (BDP_BinaryDataProgram)(int)dr["BDP_Id"], version, programFolder, true, false, cache))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the command to the registered programs group by group (BDP_Order) and waits up
        /// to ten minutes per group for their answers.
        /// </summary>
        private bool SendCommandToPrograms(int OFF_Id, BMT_BinaryDataMessageType BMT_Id, bool allowComputersWithOnlyUpdateSatelliteAndClient)
        {
            var access = Access;
            var handler = new BinaryDataMessageHandler(_log);
            var groups = handler.GetCommandsGroupedByOrder(OFF_Id, access, BMT_Id);
            // Having no commands to send counts as success.
            if (groups == null)
                return true;

            foreach (var group in groups)
            {
                // A group's commands go out only after the previous group answered, so BDP_Order
                // decides which programs stop or start first.
                if (!handler.SendCommand(OFF_Id, access, BMT_Id, group) || !WaitForAnswers(OFF_Id, access, handler, allowComputersWithOnlyUpdateSatelliteAndClient))
                    return false;
            }

            return true;
        }

        private bool WaitForAnswers(int OFF_Id, IMainService access, BinaryDataMessageHandler handler, bool allowComputersWithOnlyUpdateSatelliteAndClient)
        {
            // 120 checks five seconds apart give the ten-minute limit. The wait before each check
            // means even a quick answer takes at least five seconds.
            for (int i = 0; i < 120; i++)
            {
                Thread.Sleep(5000);
                bool ok = handler.CheckStatusForMessages(OFF_Id, access, true);
                // Once no message is left unhandled, the result of the last status check is
                // returned.
                if (handler.GetUnhandledMessageCount(OFF_Id, access, allowComputersWithOnlyUpdateSatelliteAndClient) == 0)
                    return ok;
            }

            // After ten minutes the computers that never answered are logged as an error.
            LogStepStatus(OFF_Id, "No answer from: " + handler.GetMissingResponseComputers(), true);
            return false;
        }

        public URT KeepAlive(int OFF_Id)
        {
            var access = Access;
            var handler = new BinaryDataMessageHandler(_log);
            // Every computer has to answer the keep-alive before the update server is told to stay
            // alive. Client-only computers are allowed here.
            if (!handler.SendKeepAlive(OFF_Id, access) || !WaitForAnswers(OFF_Id, access, handler, true))
                return URT.Error;

            return handler.SendKeepUpdateServerAlive(OFF_Id, access) ? URT.Success : URT.Error;
        }

        public URT UpdateFramework(int OFF_Id)
        {
            var access = Access;
            var handler = new BinaryDataMessageHandler(_log);
            // The framework command counts as done only after all computers answered within the
            // wait.
            return handler.SendUpdateFramework(OFF_Id, access) && WaitForAnswers(OFF_Id, access, handler, true) ? URT.Success : URT.Error;
        }

        public void SetKeepUpdateServerAliveHandled(int OFF_Id)
        {
            new BinaryDataMessageHandler(_log).SetSendKeepUpdateServerAliveHandled(OFF_Id, Access);
        }

        public void SetUpdateComplete(int OFF_Id, UpdateResult result)
        {
            // Any result other than Success, including SelfUpdate, is reported to the server as
            // Failed.
            var complete = result == UpdateResult.Success ? UpdateClient.UpdateCompleteResults.Success : UpdateClient.UpdateCompleteResults.Failed;
            new UpdateClient(null, ApiKey).SetUpdateComplete(complete);
            LogStepStatus(OFF_Id, "Update complete: " + complete, complete != UpdateClient.UpdateCompleteResults.Success);
        }

        public void SetSelfUpdateComplete(int OFF_Id, int CUU_Id, List<UpdateActionViewModel> actions)
        {
            // Marks the self-update row done after the restart, so the resumed
            // PerformUpdateActions skips it.
            foreach (var action in actions.Where(a => a.Action == UpdateActions.SelfUpdate))
            {
                action.Result = URT.Success;
                action.IsChecked = false;
            }

            SaveUpdateActionsAndResultsToFile(CUU_Id, actions);
            // The running program's version is sent as the step message, which shows which copy
            // took over.
            new UpdateClient(null, ApiKey).SetUpdateStepCompleted((int)UpdateActions.SelfUpdate, UpdateClient.UpdateStepResults.Success, Util.Version);
        }

        /// <summary>
        /// The second half of an update, for a service restarted with /second.
        /// </summary>
        public void OldUpdateAfterSelfUpdate(int OFF_Id, bool miniUpdate, bool backup)
        {
            // Runs without a progress file: CUU_Id 0 is stored, and the step list comes from the
            // AfterSelfUpdate set.
            var actions = GetActions(ActionSets.AfterSelfUpdate, miniUpdate, false, false);
            if (!backup)
            {
                // BackupDatabase is part of the AfterSelfUpdate set even in a mini update, so
                // First finds it.
                actions.First(a => a.Action == UpdateActions.BackupDatabase).IsChecked = false;
            }

            SetUpdateComplete(OFF_Id, PerformUpdateActions(OFF_Id, 0, GetTargetVersion(OFF_Id), null, actions));
            // The progress file is deleted whatever the result, so a later run starts fresh.
            DeleteUpdateActionsAndResultsFile();
        }

        public string CreateChangeScript(int OFF_Id)
        {
            var version = GetTargetVersion(OFF_Id);
            var folder = DownloadFolder(version);
            // Only the database snapshot is needed. If it cannot be fetched, no script is made and
            // null is returned.
            if (!DownloadFile(version, UpdateClient.FileTypes.Snapshot, OFF_Id, "database.dacpac", folder))
                return null;

            return new DacPacTool().GetChangeScript(OFF_Id, CallerBase.ConnectionString, DatabaseName, Path.Combine(folder, "database.dacpac"));
        }

        #endregion

        #region progress file

        /// <summary>
        /// The JSON shape of UpdateActions.json. CUU_Id ties the file to one update, and each entry
        /// is an [action, result] pair.
        /// </summary>
        private class ActionsFile
        {
            public int CUU_Id { get; set; }
            public List<int[]> Actions { get; set; }
        }

        /// <summary>
        /// Each step as [action, result], result -1 when the step has not run.
        /// </summary>
        private void SaveUpdateActionsAndResultsToFile(int CUU_Id, List<UpdateActionViewModel> actions)
        {
            // For example, a BackupDatabase row that has not run is stored as [5, -1], and a
            // finished row stores the URT value as a number.
            var file = new ActionsFile { CUU_Id = CUU_Id, Actions = actions.Select(a => new[] { (int)a.Action, (int?)a.Result ?? -1 }).ToList() };
            File.WriteAllText(ActionsFilePath, JsonSerializer.Serialize(file));
        }

        /// <summary>
        /// Null when no file is stored or it belongs to another update.
        /// </summary>
        public List<UpdateActionViewModel> LoadUpdateActionsAndResultsFromFile(int CUU_Id)
        {
            try
            {
                if (!File.Exists(ActionsFilePath))
                    return null;

                // A file that cannot be read or parsed falls into the catch below and is treated
                // like no file.
                var file = JsonSerializer.Deserialize<ActionsFile>(File.ReadAllText(ActionsFilePath));
                if (file == null || file.CUU_Id != CUU_Id)
                    return null;

                // A negative result becomes null again, so rows that had not run come back open
                // for PerformUpdateActions.
                return file.Actions.Select(a => new UpdateActionViewModel(a[0], a[1] < 0 ? null : a[1])).ToList();
            }
            catch (Exception e)
            {
                Util.LogError(e);
                return null;
            }
        }

        public void DeleteUpdateActionsAndResultsFile()
        {
            if (File.Exists(ActionsFilePath))
                File.Delete(ActionsFilePath);
        }

        #endregion

        #region files and services

        /// <summary>
        /// Fetches a file of the version from the download link the update server gives and
        /// unpacks zip and 7z files into the destination folder; other files are stored there as
        /// fileName (by default the name of the type).
        /// </summary>
        public bool DownloadFile(string version, UpdateClient.FileTypes fileType, int? OFF_Id, string fileName, string destinationFolder)
        {
            try
            {
                LogStepStatus(OFF_Id, "Downloading " + fileType);
                var link = new UpdateClient(null, ApiKey).GetDownloadLink(version, fileType);
                if (string.IsNullOrEmpty(link))
                {
                    LogStepStatus(OFF_Id, "No download link for " + fileType, true);
                    return false;
                }

                Directory.CreateDirectory(destinationFolder);
                // The extension comes from the link's path, without the query, in lower case. It
                // decides whether the file gets unpacked.
                var extension = Path.GetExtension(new Uri(link).AbsolutePath).ToLowerInvariant();
                // With no fileName the file is named after the type plus the link's extension, for
                // example Binaries.zip.
                var target = Path.Combine(destinationFolder, fileName ?? fileType + extension);
                using (var http = new HttpClient { Timeout = TimeSpan.FromMinutes(30) })
                {
                    // The whole file is loaded into memory and written in one go. The request
                    // waits at most thirty minutes.
                    File.WriteAllBytes(target, http.GetByteArrayAsync(link).GetAwaiter().GetResult());
                }

                // Only unnamed files are unpacked. Named files such as database.dacpac are stored
                // as they are, even when their link ends in .zip.
                if (fileName == null && extension == ".zip")
                {
                    // Existing files in the folder are overwritten, and the archive is removed
                    // after extracting.
                    System.IO.Compression.ZipFile.ExtractToDirectory(target, destinationFolder, true);
                    File.Delete(target);
                }
                else if (fileName == null && extension == ".7z")
                {
                    // If the 7z extraction fails, the step fails and the archive is left in the
                    // folder.
                    if (!new SevenZip.SevenZipWrapper(_log).ExtractFileAndFolders(destinationFolder, target))
                        return false;
                    File.Delete(target);
                }

                return true;
            }
            catch (Exception e)
            {
                Util.LogError(e);
                LogStepStatus(OFF_Id, "Downloading " + fileType + " failed", true, e.ToString());
                return false;
            }
        }

        /// <summary>
        /// The folder the new copy of the update service runs from: a subfolder named after the
        /// latest version stored in the database, or the given folder when there is one.
        /// </summary>
        public string GetDestinationPathForLatestVersion(int OFF_Id, string path = null)
        {
            if (!string.IsNullOrEmpty(path))
                return path;

            var version = new Download().GetLatestVersion(BDP_BinaryDataProgram.Update);
            // The subfolder is named after the version, next to the running program. Null when no
            // update service version is stored.
            return version == null ? null : Path.Combine(Util.GetCurrentDirectory(), version.BDV_Version);
        }

        public bool CopyUpdateServiceFilesFromDownloadedFiles(int OFF_Id, string destinationPath, ref string errorText)
        {
            try
            {
                var download = new Download();
                var version = download.GetLatestVersion(BDP_BinaryDataProgram.Update);
                if (version == null)
                {
                    errorText = "No version of the update service stored";
                    return false;
                }

                // Writes the stored files of the latest update service version into the
                // destination folder.
                return download.DownloadVersion(version.BDV_Id, destinationPath);
            }
            catch (Exception e)
            {
                Util.LogError(e);
                errorText = e.ToString();
                return false;
            }
        }

        public bool StopService(string name, ref string errorMessage)
        {
            try
            {
                using var service = new ServiceController(name);
                // A service that is already stopped counts as success without any call.
                if (service.Status != ServiceControllerStatus.Stopped)
                {
                    service.Stop();
                    // WaitForStatus throws when thirty seconds pass first, which the catch turns
                    // into false with the exception text.
                    service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                }

                return true;
            }
            catch (Exception e)
            {
                Util.LogError(e);
                errorMessage = e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Starts the service with /second, so it runs the second half of the update.
        /// </summary>
        public bool StartService(int OFF_Id, string name, ref string errorMessage, bool miniUpdate, bool backup)
        {
            // /second makes the started service run the part of the update after the self-update,
            // as OldUpdateAfterSelfUpdate does.
            var args = new List<string> { "/second" };
            if (miniUpdate)
                args.Add("/miniupdate");
            if (backup)
                args.Add("/backup");
            return StartService(name, args.ToArray(), ref errorMessage);
        }

        public bool StartServiceWithParameterAfterSelfUpdate(string name, ref string errorMessage)
        {
            return StartService(name, new[] { "/afterselfupdate" }, ref errorMessage);
        }

        private bool StartService(string name, string[] args, ref string errorMessage)
        {
            try
            {
                using var service = new ServiceController(name);
                // The arguments only reach a service that is not running yet. A running service is
                // left alone and the call returns true.
                if (service.Status != ServiceControllerStatus.Running)
                {
                    service.Start(args);
                    // A service that takes longer than thirty seconds to start makes WaitForStatus
                    // throw, which is reported as false.
                    service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                }

                return true;
            }
            catch (Exception e)
            {
                Util.LogError(e);
                errorMessage = e.ToString();
                return false;
            }
        }

        #endregion

        #region settings sent by the update server

        public void SetPDAVersionsK2(int OFF_Id, int? MajorXamarin, int? MinorXamarin, int? BuildXamarin, int? OptionalMajorXamarin, int? OptionalMinorXamarin, int? OptionalBuildXamarin,
            int? MajorAndroid, int? MinorAndroid, int? BuildAndroid, int? OptionalMajorAndroid, int? OptionalMinorAndroid, int? OptionalBuildAndroid)
        {
            Access.SetPDAClientVersionsK2(OFF_Id, MajorXamarin, MinorXamarin, BuildXamarin, OptionalMajorXamarin, OptionalMinorXamarin, OptionalBuildXamarin,
                MajorAndroid, MinorAndroid, BuildAndroid, OptionalMajorAndroid, OptionalMinorAndroid, OptionalBuildAndroid);
        }

        public void SetMapNGuide(int OFF_Id, bool routing, bool multiRouting)
        {
            Access.SetMapNGuideEnabled(OFF_Id, routing, multiRouting);
        }

        #endregion

        #region daily tasks

        public bool BackupOrDailyTasksPerformNow(bool backup)
        {
            // The second argument is always false from this caller.
            return Access.ShouldBackupOrDailyTasksBePerformedNow(backup, false);
        }

        public void SaveDailyTasksLog(bool failed, bool backup)
        {
            Access.SaveDailyTasksLog(failed, backup);
        }

        public void SaveGenerateOrdersLog(int OFF_Id)
        {
            Access.SaveGenerateOrdersLog();
        }

        /// <summary>
        /// Generates the office's automatically generated scheduled orders that have no order yet,
        /// from today up to SYS_GenerateScheduledOrdersFutureDays ahead; a failed one is logged and
        /// the others still run.
        /// </summary>
        public GenerateScheduledOrdersResult GenerateScheduledOrders(int OFF_Id)
        {
            var objectSchedule = ServerProxyFactory.CreateOrdersObjectScheduleObject();
            // The number of days ahead to generate, counted after today.
            var futureDays = new SystemInformation(Access).SYS_GenerateScheduledOrdersFutureDays;
            bool generated = false, failed = false;
            // The loop includes both ends. For example, 3 future days covers today plus three
            // more, so four dates in all.
            for (int day = 0; day <= futureDays; day++)
            {
                var date = Time.TodayLocalDate.PlusDays(day);
                // Only orders marked for automatic generation and with no existing order for that
                // date are generated.
                foreach (var order in objectSchedule.GetAllScheduledOrders(OFF_Id, date).Where(o => o.AutoGenerate && o.Existing == 0))
                {
                    // Any positive return counts as generated. Otherwise the message from the
                    // helper is logged and the loop goes on.
                    if (_deliveryHelper.GenerateScheduledOrder(OFF_Id, date, out string message, order.DEL_Id) > 0)
                        generated = true;
                    else
                    {
                        failed = true;
                        LogStepStatus(OFF_Id, "Generating scheduled order " + order.DEL_Id + " failed", true, message);
                    }
                }
            }

            // Any single failure makes the whole run Failed. Otherwise the result tells apart some
            // orders made from none found.
            return failed ? GenerateScheduledOrdersResult.Failed : generated ? GenerateScheduledOrdersResult.SuccessfullyGeneratedOrders : GenerateScheduledOrdersResult.FoundNoOrdersToGenerate;
        }

        public bool UploadDailyTasksResults(List<DailyTaskStepResult> results)
        {
            // Each result is stamped with the upload time as its creation time.
            var logs = results.Select(r => new DailyTaskLog
            {
                Step = (int)r.Step, Created = Time.Now, Performed = r.Performed, Result = r.Result,
                ErrorMessage = r.ErrorMesssage, StartTime = r.StartTime, EndTime = r.EndTime
            }).ToList();
            return new DailyTasksClient(null, ApiKey).SaveDailyTaskLogs(logs);
        }

        /// <summary>
        /// Runs one step or a group of them (All, AllExceptBackup, AllExceptSendLogs) for the
        /// office, or for every office when none is given; the results go to the update server.
        /// </summary>
        public bool PerformDailyTasks(int? OFF_Id, DailyTaskStepResult.Steps step)
        {
            // Only members with a value above zero become runnable steps, in value order.
            var steps = Enum.GetValues(typeof(DailyTaskStepResult.Steps)).Cast<DailyTaskStepResult.Steps>().Where(s => s > 0).ToList();
            switch (step)
            {
                case DailyTaskStepResult.Steps.All:
                    break;
                case DailyTaskStepResult.Steps.AllExceptBackup:
                    steps.Remove(DailyTaskStepResult.Steps.BackupDatabase);
                    break;
                case DailyTaskStepResult.Steps.AllExceptSendLogs:
                    // Removes the steps that send data to the update server, and keeps the local
                    // ones.
                    steps = steps.Except(new[] { DailyTaskStepResult.Steps.SendDispatchSnapshot, DailyTaskStepResult.Steps.SendDispatchLog, DailyTaskStepResult.Steps.SendInvoiceLog, DailyTaskStepResult.Steps.SendActiveDevices, DailyTaskStepResult.Steps.SendEDIData }).ToList();
                    break;
                default:
                    // Any other value runs just that one step.
                    steps = new List<DailyTaskStepResult.Steps> { step };
                    break;
            }

            // With no office given, the step runs once for each office in GetOffices.
            var offices = OFF_Id.HasValue ? new List<int> { OFF_Id.Value } : Access.GetOffices().Tables[0].Rows.Cast<DataRow>().Select(dr => (int)dr["OFF_Id"]).ToList();
            var results = new List<DailyTaskStepResult>();
            foreach (var s in steps)
            {
                var result = new DailyTaskStepResult(s);
                // Logs the step as started. The call after the office loop logs its end.
                result.LogStatus(OFF_Id, this, true);
                try
                {
                    foreach (var office in offices)
                    {
                        // Every office writes to the same result, so a later office overwrites
                        // Result and Performed set by an earlier one.
                        PerformDailyTask(office, result);
                    }
                }
                catch (Exception e)
                {
                    Util.LogError(e);
                    result.Result = false;
                    result.ErrorMesssage = e.ToString();
                }

                result.LogStatus(OFF_Id, this, false);
                results.Add(result);
            }

            // The upload's success is not part of the returned value. That depends only on each
            // step's Result.
            UploadDailyTasksResults(results);
            return results.All(r => r.Result);
        }

        /// <summary>
        /// The external order log cleanup has nothing that says what to delete, so it is reported
        /// as not performed.
        /// </summary>
        private void PerformDailyTask(int OFF_Id, DailyTaskStepResult result)
        {
            var access = Access;
            switch (result.Step)
            {
                case DailyTaskStepResult.Steps.BackupDatabase:
                {
                    var information = new SystemInformation(access);
                    // With nightly backups turned off, the step is reported as not performed.
                    if (information.SYS_NoNightlyBackup)
                    {
                        result.Performed = false;
                        return;
                    }

                    // The file is named after the weekday, so the name comes back every seven days
                    // and the backups rotate through seven names.
                    result.BackupFilePath = Path.Combine(information.SYS_DatabaseBackupPath, DatabaseName + "_" + Time.Now.DayOfWeek + ".bak");
                    result.Result = access.BackupDatabase(DatabaseName, result.BackupFilePath, false, false);
                    return;
                }
                case DailyTaskStepResult.Steps.DailyCleanup:
                    result.Result = access.DeleteOldBinaryVersion();
                    return;
                case DailyTaskStepResult.Steps.DatabaseMaintenance:
                    result.Result = ServerProxyFactory.CreateLogonObject().PerformDBMaintenance(OFF_Id);
                    return;
                case DailyTaskStepResult.Steps.SendDispatchSnapshot:
                {
                    var ds = access.GetDispatchSnapshot(OFF_Id);
                    // When there is no snapshot data, the step returns and keeps the result it was
                    // built with.
                    if (Util.DataSetNothing(ds))
                        return;
                    var snapshot = new LicensingDispatchSnapshot { CreateDate = Time.Now, Shipments = ds.Tables[0].Rows.Cast<DataRow>().Select(dr => new LicensingDispatchSnapshotShipment(dr)).ToArray() };
                    result.Result = new LicensingClient(null, ApiKey).SaveDispatchSnapshot(snapshot);
                    return;
                }
                case DailyTaskStepResult.Steps.SendDispatchLog:
                {
                    var ds = access.GetDispatchLog(OFF_Id);
                    if (Util.DataSetEmpty(ds))
                        return;
                    var logs = ds.Tables[0].Rows.Cast<DataRow>().ToList();
                    // The highest DLO_Id is stored only after the upload succeeded, so a failed
                    // upload sends the same rows again next time.
                    result.Result = new LicensingClient(null, ApiKey).SaveDispatchLogs(logs.Select(dr => new LicensingDispatchLog(dr)).ToList())
                                    && access.SaveLastLogIdSent(OFF_Id, logs.Max(dr => (int)dr["DLO_Id"]));
                    return;
                }
                case DailyTaskStepResult.Steps.SendInvoiceLog:
                {
                    var ds = access.GetInvoiceLog(OFF_Id);
                    if (Util.DataSetEmpty(ds))
                        return;
                    var logs = ds.Tables[0].Rows.Cast<DataRow>().ToList();
                    // The latest INH_CreateDate is stored only after the invoice logs were
                    // uploaded.
                    result.Result = new LicensingClient(null, ApiKey).SaveInvoiceLogs(logs.Select(dr => new LicensingInvoiceLog(dr)).ToList())
                                    && access.SaveLastInvoiceLogSent(OFF_Id, logs.Max(dr => (DateTime)dr["INH_CreateDate"]));
                    return;
                }
                case DailyTaskStepResult.Steps.SendActiveDevices:
                {
                    var ds = access.GetActiveDevices(OFF_Id);
                    if (Util.DataSetEmpty(ds))
                        return;
                    result.Result = new LicensingClient(null, ApiKey).SaveActiveDevices(ds.Tables[0].Rows.Cast<DataRow>().Select(dr => new LicensingActiveDevice(dr)).ToList());
                    return;
                }
                case DailyTaskStepResult.Steps.SystemQuery:
                {
                    var client = new SystemQueryClient(null, ApiKey);
                    // Reads OFF_Guid from the first row, which the answers are stored under.
                    var officeGuid = access.GetOfficeGuids(OFF_Id).Tables[0].Rows[0]["OFF_Guid"].ToString();
                    foreach (var query in client.GetQueries() ?? new List<SystemQuery>())
                    {
                        // Each query is rolled back after it runs and may take up to 600 seconds.
                        // A null answer is sent as 0.
                        var answer = access.RunSqlAndReturnScalarRollbacked(query.Query, 600);
                        client.SaveRespose(officeGuid, query.Id, Util.CheckForNullInteger(answer, 0));
                    }
                    return;
                }
                case DailyTaskStepResult.Steps.AutoGenerateScheduledOrders:
                {
                    var generated = GenerateScheduledOrders(OFF_Id);
                    // The generate-orders log is saved only when orders were actually made.
                    // Finding none still counts as success.
                    if (generated == GenerateScheduledOrdersResult.SuccessfullyGeneratedOrders)
                        SaveGenerateOrdersLog(OFF_Id);
                    result.Result = generated != GenerateScheduledOrdersResult.Failed;
                    return;
                }
                case DailyTaskStepResult.Steps.SendEDIData:
                {
                    var client = new EDIClient(null, ApiKey);
                    var transfers = ServerProxyFactory.CreateSettingsEdiSettingsExternalDataTransferObject().Search(OFF_Id, false);
                    var formats = ServerProxyFactory.CreateSettingsEdiSettingsExternalDataFormatObject().Search(OFF_Id, false);
                    // The formats are sent only after the transfers were saved, and both must
                    // succeed for the step to pass.
                    result.Result = client.SaveExternalDataTransfers(transfers.Select(t => new ExternalDataTransfer { OFF_Id = OFF_Id, Id = t.EDT_Id, CUS_Id = t.EDT_CUS_Id, EDF_Id = t.EDT_EDF_Id, EDF_Id_Response = t.EDT_EDF_Id_Response, Name = t.EDT_Name, Active = t.EDT_Active }).ToList())
                                    && client.SaveExternalDataFormats(formats.Select(f => new ExternalDataFormat { Id = f.EDF_Id, Name = f.EDF_Name, ClassName = f.EDF_ClassName, FilePrefix = f.EDF_FilePrefix, UserId = f.EDF_UserId, TransformTemplate = f.EDF_TransformTemplate }).ToList());
                    return;
                }
                default:
                    // A step without a case here is marked as not performed, and its Result is
                    // left unchanged.
                    result.Performed = false;
                    return;
            }
        }

        #endregion
    }
}
