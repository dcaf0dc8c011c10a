/*
 * Backs a manual update window. It lists offices and daily tasks, loads the update actions, and
 * lets the user check actions before running them through one shared UpdateTool. The constructor
 * builds that tool with this object as its log. It then picks a default office, reads the starting
 * and target versions, and either restores the actions saved for the current CUU_Id or builds a
 * fresh list checked from the server's UpdateSteps. Mode commands rebuild the rows for an action
 * set and keep existing checks, selection commands only change checks, and Update runs the checked
 * rows on a background task. An installed update service is stopped during construction, and
 * AddLog puts each log line at the top of Output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Input;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;
using Cyritia.Main.Common;
using Cyritia.Main.Common.ProgressBar;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Update.UpdateService.UpdateServerApi.Data;
using Cyritia.Main.ServerProxy.Update;
using AsyncAwaitBestPractices.MVVM;

namespace Cyritia.Main.Update.UpdateService
{
    [CodeIsUsed]
    public class ManualUpdateWindowViewModel : ViewModelBase, ILog
    {
        #region properties

        /// <summary>
        /// Tracks the mode chosen by the last mode command; SelectAll reads it to pick its action
        /// set, and the setter uses it to turn step selection on or off.
        /// </summary>
        private enum UpdateStepsTypes
        {
            Normal = 1,
            MiniUpdate,
            ShrinkDatabase,
            RestoreBackup
        }

        private UpdateStepsTypes UpdateStepsType
        {
            get
            {
                return _updateStepsType;
            }
            set
            {
                if (_updateStepsType != value)
                {
                    _updateStepsType = value;
                    OnPropertyChanged(nameof(UpdateStepsType));
                    // Shrink and restore runs use fixed action sets, so step selection is turned
                    // off for them. Normal and MiniUpdate turn it back on. This runs only when the
                    // mode actually changes.
                    if (_updateStepsType == UpdateStepsTypes.RestoreBackup || _updateStepsType == UpdateStepsTypes.ShrinkDatabase)
                    {
                        SelectStepsEnabled = false;
                        return;
                    }
                    SelectStepsEnabled = true;
                }
            }
        }

        private string _startingVersion;
        public bool SelectStepsEnabled
        {
            get
            {
                return _selectStepsEnabled;
            }
            set
            {
                if (_selectStepsEnabled != value)
                {
                    _selectStepsEnabled = value;
                    OnPropertyChanged(nameof(SelectStepsEnabled));
                }
            }
        }
        public string Caption
        {
            get
            {
                // Built from Util.Version on every read, so there is no backing field and no
                // change notice.
                return $"Fleet 101 Update Service {Util.Version}";
            }
        }
        public bool SendFinalStatusToUpdateServer
        {
            get
            {
                return _sendFinalStatusToUpdateServer;
            }
            set
            {
                if (_sendFinalStatusToUpdateServer != value)
                {
                    _sendFinalStatusToUpdateServer = value;
                    OnPropertyChanged(nameof(SendFinalStatusToUpdateServer));
                }
            }
        }
        public string StartingVersion
        {
            get
            {
                return _startingVersion;
            }
            set
            {
                if (_startingVersion != value)
                {
                    _startingVersion = value;
                    // Passes the edited version on to the tool. The constructor writes the field
                    // directly, so this line does not run there and no change notice is raised.
                    _updateTool.CurrentVersion = value;
                    OnPropertyChanged(nameof(StartingVersion));
                }
            }
        }
        private string _targetVersion;
        public string TargetVersion
        {
            get
            {
                return _targetVersion;
            }
            set
            {
                if (_targetVersion != value)
                {
                    _targetVersion = value;
                    OnPropertyChanged(nameof(TargetVersion));
                }
            }
        }
        /// <summary>
        /// Nullable and starts at 30000. Update passes it unchanged, null included, to
        /// UpdateTool.PerformUpdateActions.
        /// </summary>
        private int? _singleTableUpdateSizeLimit = 30000;
        public int? SingleTableUpdateSizeLimit
        {
            get
            {
                return _singleTableUpdateSizeLimit;
            }
            set
            {
                if (_singleTableUpdateSizeLimit != value)
                {
                    _singleTableUpdateSizeLimit = value;
                    OnPropertyChanged(nameof(SingleTableUpdateSizeLimit));
                }
            }
        }
        /// <summary>
        /// A plain List filled once by LoadDailyTaskOptions, so adding to it raises no collection
        /// notice; only replacing the whole list does.
        /// </summary>
        private List<DailyTaskViewModel> _dailyTasks = new List<DailyTaskViewModel>();
        public List<DailyTaskViewModel> DailyTasks
        {
            get
            {
                return _dailyTasks;
            }
            set
            {
                if (_dailyTasks != value)
                {
                    _dailyTasks = value;
                    OnPropertyChanged(nameof(DailyTasks));
                }
            }
        }
        private DailyTaskViewModel _selectedDailyTask;
        public DailyTaskViewModel SelectedDailyTask
        {
            get
            {
                return _selectedDailyTask;
            }
            set
            {
                if (_selectedDailyTask != value)
                {
                    _selectedDailyTask = value;
                    OnPropertyChanged(nameof(SelectedDailyTask));
                }
            }
        }
        private ObservableCollectionEx<UpdateActionViewModel> _updateActions;
        public ObservableCollectionEx<UpdateActionViewModel> UpdateActions
        {
            get
            {
                return _updateActions;
            }
            set
            {
                if (_updateActions != value)
                {
                    _updateActions = value;
                    OnPropertyChanged(nameof(UpdateActions));
                }
            }
        }

        private ObservableCollectionEx<OfficeViewModel> _offices;
        public ObservableCollectionEx<OfficeViewModel> Offices
        {
            get
            {
                return _offices;
            }
            set
            {
                if (_offices != value)
                {
                    _offices = value;
                    OnPropertyChanged(nameof(Offices));
                }
            }
        }

        private OfficeViewModel _selectedOffice;
        public OfficeViewModel SelectedOffice
        {
            get
            {
                return _selectedOffice;
            }
            set
            {
                if (_selectedOffice != value)
                {
                    _selectedOffice = value;
                    OnPropertyChanged(nameof(SelectedOffice));
                }
            }
        }

        private ObservableCollectionEx<string> _output;
        public ObservableCollectionEx<string> Output
        {
            get
            {
                return _output;
            }
            set
            {
                if (_output != value)
                {
                    _output = value;
                    OnPropertyChanged(nameof(Output));
                }
            }
        }

        public int OFF_Id
        {
            get
            {
                // Always the global default office, not SelectedOffice. Service naming, step
                // logging, change scripts and the final status report all use this id.
                return _globalData.OFF_Id_Default;
            }
        }
        /// <summary>
        /// Set from NewVersionAvailable in the constructor. It keys the saved action file lookup
        /// and is passed to every update run.
        /// </summary>
        public int CUU_Id { get; set; }
        #endregion

        #region private fields

        private UpdateStepsTypes _updateStepsType = UpdateStepsTypes.Normal;

        private bool _selectStepsEnabled = true;
        private bool _sendFinalStatusToUpdateServer = true;
        private readonly UpdateTool _updateTool;
        private readonly IGlobalData _globalData;
        #endregion

        #region constructor

        public ManualUpdateWindowViewModel(IProgressBarDialog progressBarDialog, IMessageboxDialogService messageboxDialogService, IObservableCollectionExFactory observableCollectionExFactory, IGlobalData globalData, IDeliveryHelper deliveryHelper)
        {
            _globalData = globalData;
            _updateActions = observableCollectionExFactory.Create<UpdateActionViewModel>();
            _offices = observableCollectionExFactory.Create<OfficeViewModel>();
            _output = observableCollectionExFactory.Create<string>();
            // The tool receives this object as its ILog, which is how its messages reach AddLog
            // and Output.
            _updateTool = new UpdateTool(this, progressBarDialog, messageboxDialogService, false, deliveryHelper);

            // Offices must load before GetTargetVersion, because that call reads
            // SelectedOffice.OFF_Id.
            LoadOffices();
            LoadDailyTaskOptions();

            // Both fields are set directly, bypassing the setters: no change notices fire and
            // _updateTool.CurrentVersion is not written here.
            _startingVersion = _updateTool.GetCurrentVersion();
            _targetVersion = _updateTool.GetTargetVersion(SelectedOffice.OFF_Id);

            var isUpdatedAvailableResult = _updateTool.NewVersionAvailable(false);
            CUU_Id = isUpdatedAvailableResult.CUU_Id;

            // A non-null result is the list saved for this CUU_Id, each row carrying its stored
            // result. Rows without a result come back checked, so actions not yet run start
            // selected.
            var actions = _updateTool.LoadUpdateActionsAndResultsFromFile(CUU_Id);
            bool newUpdate = false;
            if (actions == null)
            {
                // With no saved file, the full row list is built from the None set; the checks are
                // applied below.
                actions = _updateTool.GetActions(UpdateTool.ActionSets.None, false, true, true);
                newUpdate = true;
            }

            UpdateActions.Clear();
            foreach (var action in actions)
            {
                UpdateActions.Add(action);
            }

            // Only a fresh list takes its checks from the server's UpdateSteps. A restored list
            // keeps the checks it was loaded with.
            if (newUpdate == true)
            {
                var selectedActions = _updateTool.GetActions(isUpdatedAvailableResult.UpdateSteps);
                SelectActions(selectedActions);
            }

            // A failed stop is only logged by StopUpdateService; construction carries on either
            // way.
            if (IsUpdateServiceInstalled())
            {
                StopUpdateService();
            }
        }
        #endregion

        /// <summary>
        /// Selects the first office flagged OFF_Default. If none is flagged, the first office is
        /// used, and with no offices SelectedOffice stays null. Example: offices A, B (default), C
        /// (default) select B, since the null check skips C.
        /// </summary>
        private void LoadOffices()
        {
            _offices.Clear();
            foreach (var office in _globalData.Offices)
            {
                var officeViewModel = new OfficeViewModel(office.OFF_Id, _globalData);
                _offices.Add(officeViewModel);
                if (office.OFF_Default == true && SelectedOffice == null)
                {
                    SelectedOffice = officeViewModel;
                }
            }

            if (SelectedOffice == null && _offices.Count > 0)
            {
                SelectedOffice = _offices[0];
            }
        }

        /// <summary>
        /// The list order is the insertion order below. The first entry, AllExceptBackup, becomes
        /// the default selection.
        /// </summary>
        private void LoadDailyTaskOptions()
        {
            DailyTasks.Clear();

            DailyTasks.Add(new DailyTaskViewModel() { Task = DailyTaskStepResult.Steps.AllExceptBackup });
            DailyTasks.Add(new DailyTaskViewModel() { Task = DailyTaskStepResult.Steps.AllExceptSendLogs });
            DailyTasks.Add(new DailyTaskViewModel() { Task = DailyTaskStepResult.Steps.All });
            DailyTasks.Add(new DailyTaskViewModel() { Task = DailyTaskStepResult.Steps.BackupDatabase });
            DailyTasks.Add(new DailyTaskViewModel() { Task = DailyTaskStepResult.Steps.DailyCleanup });
            DailyTasks.Add(new DailyTaskViewModel() { Task = DailyTaskStepResult.Steps.DatabaseMaintenance });
            DailyTasks.Add(new DailyTaskViewModel() { Task = DailyTaskStepResult.Steps.SendDispatchSnapshot });
            DailyTasks.Add(new DailyTaskViewModel() { Task = DailyTaskStepResult.Steps.SendDispatchLog });
            DailyTasks.Add(new DailyTaskViewModel() { Task = DailyTaskStepResult.Steps.SendInvoiceLog });
            DailyTasks.Add(new DailyTaskViewModel() { Task = DailyTaskStepResult.Steps.SendActiveDevices });
            DailyTasks.Add(new DailyTaskViewModel() { Task = DailyTaskStepResult.Steps.CleanupExternalOrderLog });
            DailyTasks.Add(new DailyTaskViewModel() { Task = DailyTaskStepResult.Steps.SystemQuery });
            DailyTasks.Add(new DailyTaskViewModel() { Task = DailyTaskStepResult.Steps.AutoGenerateScheduledOrders });
            DailyTasks.Add(new DailyTaskViewModel() { Task = DailyTaskStepResult.Steps.SendEDIData });
            SelectedDailyTask = DailyTasks[0];
        }

        #region commands
        private ICommand _selectAllCommand;
        public ICommand SelectAllCommand
        {
            get
            {
                // Each command is created on first read and cached in its field. Every Can*
                // property returns true, so these commands are always enabled.
                return _selectAllCommand ??
                  (_selectAllCommand = new RelayCommand(param =>
                  {
                      SelectAll();
                  }, param => CanSelectAll));
            }
        }

        /// <summary>
        /// Checks the whole set for the current mode rather than every row. After a shrink or
        /// restore mode change, only that set's actions end up checked.
        /// </summary>
        public void SelectAll()
        {
            if (_updateStepsType == UpdateStepsTypes.ShrinkDatabase)
            {
                SelectActions(UpdateTool.ActionSets.ShrinkDatabase);
            }
            else if (_updateStepsType == UpdateStepsTypes.RestoreBackup)
            {
                SelectActions(UpdateTool.ActionSets.RestoreBackup);
            }
            else
            {
                SelectActions(UpdateTool.ActionSets.All);
            }
        }

        public bool CanSelectAll
        {
            get { return true; }
        }

        private ICommand _selectNoneCommand;
        public ICommand SelectNoneCommand
        {
            get
            {
                return _selectNoneCommand ??
                  (_selectNoneCommand = new RelayCommand(param =>
                  {
                      SelectNone();
                  }, param => CanSelectNone));
            }
        }

        /// <summary>
        /// Rows absent from the None list end unchecked, and rows in it take that list's check
        /// state.
        /// </summary>
        public void SelectNone()
        {
            SelectActions(UpdateTool.ActionSets.None);
        }

        public bool CanSelectNone
        {
            get { return true; }
        }


        private ICommand _selectStep1Command;
        public ICommand SelectStep1Command
        {
            get
            {
                return _selectStep1Command ??
                  (_selectStep1Command = new RelayCommand(param =>
                  {
                      SelectStep1();
                  }, param => CanSelectStep1));
            }
        }

        /// <summary>
        /// Checks only the BeforeSelfUpdate set's actions; every other row is cleared.
        /// </summary>
        public void SelectStep1()
        {
            SelectActions(UpdateTool.ActionSets.BeforeSelfUpdate);
        }

        public bool CanSelectStep1
        {
            get { return true; }
        }

        private ICommand _selectStep2Command;
        public ICommand SelectStep2Command
        {
            get
            {
                return _selectStep2Command ??
                  (_selectStep2Command = new RelayCommand(param =>
                  {
                      SelectStep2();
                  }, param => CanSelectStep2));
            }
        }

        /// <summary>
        /// Checks only the AfterSelfUpdate set's actions; every other row is cleared.
        /// </summary>
        public void SelectStep2()
        {
            SelectActions(UpdateTool.ActionSets.AfterSelfUpdate);
        }

        public bool CanSelectStep2
        {
            get { return true; }
        }

        private ICommand _normalUpdateCommand;
        public ICommand NormalUpdateCommand
        {
            get
            {
                return _normalUpdateCommand ??
                  (_normalUpdateCommand = new RelayCommand(param =>
                  {
                      NormalUpdate();
                  }, param => CanNormalUpdate));
            }
        }

        /// <summary>
        /// Sets the mode first, then rebuilds the rows for the All set with miniUpdate false.
        /// Nothing runs here; only Update executes actions.
        /// </summary>
        public void NormalUpdate()
        {
            UpdateStepsType = UpdateStepsTypes.Normal;
            PerformUpdateActions(UpdateTool.ActionSets.All, false);
        }

        public bool CanNormalUpdate
        {
            get { return true; }
        }

        private ICommand _miniUpdateCommand;
        public ICommand MiniUpdateCommand
        {
            get
            {
                return _miniUpdateCommand ??
                  (_miniUpdateCommand = new RelayCommand(param =>
                  {
                      MiniUpdate();
                  }, param => CanMiniUpdate));
            }
        }

        /// <summary>
        /// Same as NormalUpdate except the rows are rebuilt with miniUpdate true; the set is still
        /// All.
        /// </summary>
        public void MiniUpdate()
        {
            UpdateStepsType = UpdateStepsTypes.MiniUpdate;
            PerformUpdateActions(UpdateTool.ActionSets.All, true);
        }

        public bool CanMiniUpdate
        {
            get { return true; }
        }

        private ICommand _shrinkDatabaseCommand;
        public ICommand ShrinkDatabaseCommand
        {
            get
            {
                return _shrinkDatabaseCommand ??
                  (_shrinkDatabaseCommand = new RelayCommand(param =>
                  {
                      ShrinkDatabase();
                  }, param => CanShrinkDatabase));
            }
        }

        public void ShrinkDatabase()
        {
            // Setting the mode before the rebuild disables step selection, so SelectAll afterwards
            // picks the ShrinkDatabase set.
            UpdateStepsType = UpdateStepsTypes.ShrinkDatabase;
            PerformUpdateActions(UpdateTool.ActionSets.ShrinkDatabase, true);
        }

        public bool CanShrinkDatabase
        {
            get { return true; }
        }

        private ICommand _restoreBackupCommand;
        public ICommand RestoreBackupCommand
        {
            get
            {
                return _restoreBackupCommand ??
                  (_restoreBackupCommand = new RelayCommand(param =>
                  {
                      RestoreBackup();
                  }, param => CanRestoreBackup));
            }
        }

        public void RestoreBackup()
        {
            // As with shrink, the mode change disables step selection and ties SelectAll to the
            // RestoreBackup set.
            UpdateStepsType = UpdateStepsTypes.RestoreBackup;
            PerformUpdateActions(UpdateTool.ActionSets.RestoreBackup, true);
        }

        public bool CanRestoreBackup
        {
            get { return true; }
        }

        private IAsyncCommand _updateCommand;
        public IAsyncCommand UpdateCommand
        {
            // AsyncRelayCommand wraps the Task-returning Update, and CanUpdate is always true.
            get => _updateCommand ??
                  (_updateCommand = new AsyncRelayCommand(() => Update(),  _ => CanUpdate));
        }

        public async System.Threading.Tasks.Task Update()
        {
            // Runs on the thread pool, so the long update work does not block the calling thread.
            await System.Threading.Tasks.Task.Run(() =>
            {
                // Passes a copy of the rows, so the run works on a fixed list even if
                // UpdateActions is rebuilt meanwhile. The run uses the selected office.
                var updateResult = _updateTool.PerformUpdateActions(_selectedOffice.OFF_Id, CUU_Id, _targetVersion, _singleTableUpdateSizeLimit, new List<UpdateActionViewModel>(_updateActions), true, true);
                if (SendFinalStatusToUpdateServer == true)
                {
                    // The final status is reported against OFF_Id, the global default office, not
                    // the selected one.
                    _updateTool.SetUpdateComplete(OFF_Id, updateResult);
                }

                // Deleted after any run that returns, so the next construction builds a fresh
                // list. If the run throws, this line is skipped, the file stays, and the exception
                // surfaces through the awaited task.
                _updateTool.DeleteUpdateActionsAndResultsFile();
            });
        }

        public bool CanUpdate
        {
            get { return true; }
        }


        private ICommand _performDailyTaskCommand;
        public ICommand PerformDailyTaskCommand
        {
            get
            {
                return _performDailyTaskCommand ??
                  (_performDailyTaskCommand = new RelayCommand(param =>
                  {
                      PerformDailyTask();
                  }, param => CanPerformDailyTask));
            }
        }

        public void PerformDailyTask()
        {
            // Runs synchronously on the caller's thread. A null SelectedOffice or
            // SelectedDailyTask throws NullReferenceException.
            _updateTool.PerformDailyTasks(SelectedOffice.OFF_Id, SelectedDailyTask.Task);
        }

        public bool CanPerformDailyTask
        {
            get { return true; }
        }
        #endregion

        /// <summary>
        /// Rebuilds the rows for a set while keeping the user's checks. It snapshots the current
        /// rows, replaces them with the set's rows, then copies checks back by Action. Example: old
        /// rows A checked and B unchecked, new set A, B, C gives A checked, B unchecked, and C
        /// unchecked because C is not in the snapshot.
        /// </summary>
        private void PerformUpdateActions(UpdateTool.ActionSets actionSet, bool miniUpdate)
        {
            var selectedActions = new List<UpdateActionViewModel>(_updateActions);
            UpdateActions.Clear();
            foreach (var action in _updateTool.GetActions(actionSet, miniUpdate, true, true))
            {
                UpdateActions.Add(action);
            }

            SelectActions(selectedActions);
        }

        /// <summary>
        /// The set's own check states become the pattern applied to the current rows.
        /// </summary>
        private void SelectActions(UpdateTool.ActionSets actionSet)
        {
            var chosenActions = _updateTool.GetActions(actionSet, false, true, true);
            SelectActions(chosenActions);
        }

        /// <summary>
        /// Each row is reset to unchecked, then takes IsChecked from the first entry with the same
        /// Action. Rows with no match stay unchecked, and the list is scanned once per row.
        /// </summary>
        private void SelectActions(List<UpdateActionViewModel> selectedActions)
        {
            foreach (var updateStep in _updateActions)
            {
                updateStep.IsChecked = false;
                foreach (var selectedAction in selectedActions)
                {
                    if (updateStep.Action == selectedAction.Action)
                    {
                        updateStep.IsChecked = selectedAction.IsChecked;
                        break;
                    }
                }
            }
        }

        public bool IsUpdateServiceInstalled()
        {
            try
            {
                string name = GetServiceName(OFF_Id);
                // GetServices returns a controller for every service on the machine, each holding
                // a handle, so all are disposed after the lookup. A dispose failure is logged and
                // does not change the result.
                var services = ServiceController.GetServices();
                bool found = services.Any(s => s.ServiceName == name);

                try
                {
                    foreach (var s in services)
                    {
                        s.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    Util.LogError(ex);
                }
                return found;
            }
            catch
            {
                // Any failure while listing counts as not installed, so the constructor then skips
                // stopping the service.
                return false;
            }
        }

        private bool StopUpdateService()
        {
            string name = GetServiceName(OFF_Id);
            string erorMessage = "";
            // Both outcomes are logged through the tool; on failure the exception text from
            // StopService goes with the message.
            if (StopService(name, ref erorMessage) == false)
            {
                _updateTool.LogStepStatus(OFF_Id, "Failed stopping update service", false, erorMessage);
                return false;
            }

            _updateTool.LogStepStatus(OFF_Id, "Stopped update service", false, erorMessage);
            return true;
        }

        /// <summary>
        /// Mirrors StopUpdateService; it is public and is not called in this class.
        /// </summary>
        public bool StartUpdateService()
        {
            string name = GetServiceName(OFF_Id);
            string erorMessage = "";
            if (StartService(name, ref erorMessage) == false)
            {
                _updateTool.LogStepStatus(OFF_Id, "Failed starting update service", false, erorMessage);
                return false;
            }

            _updateTool.LogStepStatus(OFF_Id, "Started update service", false, erorMessage);

            return true;
        }

        private string GetServiceName(int OFF_Id)
        {
            string name = "Fleet101.Update.Service";
            // Util resolves the instance service name for the current database and falls back to
            // the base name.
            return Util.GetServiceNameForInstanceIfExistsOrElseDefault(name, CallerBase.DatabaseNameFromConnectionString);
        }

        private bool StopService(string name, ref string errorMessage)
        {
            try
            {
                using (ServiceController serviceController = new ServiceController(name))
                {
                    // A service that is already stopped counts as success without calling Stop. A
                    // missing service throws when Status is read, and the catch turns that into
                    // false.
                    if (serviceController.Status != ServiceControllerStatus.Stopped)
                    {
                        serviceController.Stop();
                        // WaitForStatus throws System.ServiceProcess.TimeoutException if the
                        // service is not stopped within 30 seconds; the catch returns false with
                        // the exception text.
                        serviceController.WaitForStatus(ServiceControllerStatus.Stopped, System.TimeSpan.FromSeconds(30));
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                errorMessage = ex.ToString();
                return false;
            }
        }

        private bool StartService(string name, ref string errorMessage)
        {
            try
            {
                using (ServiceController serviceController = new ServiceController(name))
                {
                    // Already running counts as success. A 30-second timeout or a missing service
                    // ends in the catch below with false.
                    if (serviceController.Status != ServiceControllerStatus.Running)
                    {
                        serviceController.Start();
                        serviceController.WaitForStatus(ServiceControllerStatus.Running, System.TimeSpan.FromSeconds(30));
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                errorMessage = ex.ToString();
                return false;
            }
        }

        public bool SaveChangeScripts(string path)
        {
            var changeScripts = _updateTool.CreateChangeScript(OFF_Id);
            // WriteAllText creates or overwrites the file at path. IO errors propagate, so the
            // returned true only ever means the file was written.
            System.IO.File.WriteAllText(path, changeScripts);

            return true;
        }

        public void AddLog(string text, bool error = false, string errorMessage = null)
        {
            // Each line is inserted at index 0, so Output shows the newest first. The error flag
            // and message are not stored.
            _output.Insert(0, text);
        }
    }


    [CodeIsUsed]
    public class OfficeViewModel
    {
        public OfficeViewModel(int OFF_Id, IGlobalData globalData)
        {
            this.OFF_Id = OFF_Id;
            // Combines the database name and the office name, for example "Main:North". The office
            // is looked up in globalData.Offices by its OFF_Id.
            Description = $"{CallerBase.DatabaseNameFromConnectionString}:{globalData.Offices[OFF_Id].OFF_Name}";
        }

        public int OFF_Id { get; set; }
        public string Description { get; set; }
    }
}
