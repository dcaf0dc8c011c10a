/*
 * Drives a form for installing a client program against a chosen database. Setting DatabaseName
 * derives InstanceName. That change, like a change of SelectedProgram, looks up the stored
 * installation path through Tool.GetProgramInformation and writes it into Path. InstallCommand
 * runs Install on a thread-pool task and disables itself until the work ends. Install reports the
 * outcome in a message box.
 */
using AsyncAwaitBestPractices.MVVM;
using Cyritia.Main.Common;
using Cyritia.Main.Common.Cursor;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Update.Installation.InstallPrograms;
using Cyritia.Main.Utility;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Cyritia.Main.Update.InstallationTool
{
    public class ClientInstallationViewModel : InstallationToolPartViewModel
    {
        private readonly IMessageboxDialogService _messageboxDialogService;
        private readonly IDialogHandler _dialogHandler; 
        private ObservableCollectionEx<ComboBoxItem> _programs;
        private int _selectedProgram;
        private string _databaseName;
        private string _instanceName;
        private string _path;

        /// <summary>
        /// Setting DatabaseName here also derives InstanceName and Path, so the first database
        /// whose name starts with "k2_" or "cyritia_" picks the default instance; if none matches,
        /// DatabaseName stays null.
        /// </summary>
        public ClientInstallationViewModel(MainWindowViewModel parent, string options
            , IMessageboxDialogService messageboxDialogService
            , IDialogHandler dialogHandler
            , ILog log)
            : base(options, log, parent)
        {
            _messageboxDialogService = messageboxDialogService;
            _dialogHandler = dialogHandler;
            _programs = Parent.ObservableCollectionExFactory.Create<ComboBoxItem>();

            _programs.Add(new ComboBoxItem() { Id = 1, Name = "Cyritia" });
            // Set before any database is chosen, so this first Path lookup uses a null
            // InstanceName; the DatabaseName assignment below recomputes it.
            SelectedProgram = 1;

            foreach (ComboBoxItem database in this.Databases)
            {
                // Matching is case-sensitive, so a name such as "K2_main" is not picked here.
                if (database.Name.StartsWith("k2_") || database.Name.StartsWith("cyritia_"))
                {
                    this.DatabaseName = database.Name;
                    break;
                }
            }
        }

        /// <summary>
        /// Built from the current DatabaseName, which stays null when the constructor found no
        /// matching database.
        /// </summary>
        public override string ConnectionString => this.GetConnectionString(DatabaseName);

        public ObservableCollectionEx<ComboBoxItem> Programs
        {
            get { return _programs; }
            set
            {
                if (_programs != value)
                {
                    _programs = value;
                    OnPropertyChanged("Programs");
                }
            }
        }

        public int SelectedProgram
        {
            get { return _selectedProgram; }
            set
            {
                if (_selectedProgram != value)
                {
                    _selectedProgram = value;
                    OnPropertyChanged("SelectedProgram");

                    // The program decides which stored path is looked up, so switching it replaces
                    // any path the user picked.
                    this.Path = GetInstallationPath(this.BDP_Id, this.InstanceName);
                }
            }
        }

        public string DatabaseName
        {
            get { return _databaseName; }
            set
            {
                if (_databaseName != value)
                {
                    _databaseName = value;
                    OnPropertyChanged("DatabaseName");

                    // Applied before InstanceName changes, because that change triggers a Path
                    // lookup.
                    ApplyConnectionString();

                    // Replace removes every occurrence, not just a prefix: "K2_Main" becomes
                    // "main", and "cyritia_k2_x" becomes "x"; a null DatabaseName gives null.
                    var instanceNameFromDatabaseName = this.DatabaseName?.ToLower()?.Replace("k2_", "")?.Replace("cyritia_", "");

                    // An empty string, not null, marks the default instance; the early return
                    // skips the assignment below.
                    if (IsLegacyInstanceInstalledAsDefaultOrDefaultInstance(instanceNameFromDatabaseName))
                    {
                        this.InstanceName = "";
                        return;
                    }

                    this.InstanceName = instanceNameFromDatabaseName;
                }
            }
        }

        public string InstanceName
        {
            get { return _instanceName; }
            set
            {
                if (_instanceName != value)
                {
                    _instanceName = value;
                    OnPropertyChanged("InstanceName");

                    // Any new instance overwrites Path, including a path set through SelectPath.
                    this.Path = GetInstallationPath(this.BDP_Id, this.InstanceName);
                }
            }
        }

        public BDP_BinaryDataProgram BDP_Id
        {
            get
            {
                // Only id 2 maps to the other program; every other selection, including the only
                // listed item 1, gives Cyritia.
                if (this.SelectedProgram == 2)
                {
                    return BDP_BinaryDataProgram.ServiceSeedplaner;
                }
                else
                {
                    return BDP_BinaryDataProgram.Cyritia;
                }
            }
        }

        public string Path
        {
            get { return _path; }
            set
            {
                if (_path != value)
                {
                    _path = value;
                    OnPropertyChanged("Path");
                }
            }
        }

        private ICommand _selectPathCommand;
        public ICommand SelectPathCommand
        {
            get
            {
                // Created once on first read, so bindings always see the same command instance.
                if (_selectPathCommand == null)
                    _selectPathCommand = new RelayCommand(
                        param => this.SelectPath(param), //execute
                        param => this.CanSelectPath); //canExecute

                return _selectPathCommand;
            }
        }

        public void SelectPath(object param)
        {
            var selectedPath = _dialogHandler.SelectPath(this.Path);

            // A null or empty result from the dialog leaves the current Path unchanged.
            if (!string.IsNullOrEmpty(selectedPath))
                this.Path = selectedPath;
        }

        public bool CanSelectPath => true;

        private IAsyncCommand _installCommand;
        public IAsyncCommand InstallCommand
        {
            get
            {
                if (_installCommand == null)
                    _installCommand = new AsyncRelayCommand(
                       () => InstallAsync(), //execute
                       _ => this.CanInstall); //canExecute

                return _installCommand;
            }
        }

        private bool _canInstall = true;
        public bool CanInstall
        {
            get { return _canInstall; }
            set
            {
                if (_canInstall != value)
                {
                    _canInstall = value;
                    OnPropertyChanged("CanInstall");
                    // Makes bound controls re-query the command, so they enable or disable along
                    // with CanInstall.
                    this.InstallCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public async Task InstallAsync()
        {
            try
            {
                // Cleared before the task starts, so a second invocation is blocked until this one
                // finishes; the finally block restores it even if the task faults.
                this.CanInstall = false;

                // Install runs off the calling thread, so the awaiting caller is not blocked
                // during installation.
                await Task.Run(() =>
                {
                    Install();
                });
            }
            finally
            {
                this.CanInstall = true;
            }
        }

        public void Install()
        {
            try
            {
                SetCurrentCursor(Cursors.Wait);

                // Applied again so the program lookup and installation use the currently selected
                // DatabaseName.
                ApplyConnectionString();

                // If this returns null, the next line throws, and the catch below logs it and
                // reports failure.
                BinaryDataProgram info = Tool.GetProgramInformation(this.BDP_Id, this.InstanceName);
                // The path shown in the form, possibly chosen by the user, replaces the stored
                // one.
                info.BPI_Path = this.Path;
                info.InstallAction = BinaryDataProgram.Actions.Install;

                // A false result and a thrown exception both end in the same failure message; only
                // the exception is logged.
                if (Tool.InstallProgram(info, null, null, null, null, null, Environment.MachineName, false, false, this.InstanceName))
                {
                    _messageboxDialogService.Show("Installation succeeded");
                }
                else
                {
                    _messageboxDialogService.Show("Installation failed");
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                _messageboxDialogService.Show("Installation failed");
            }
            finally
            {
                // Restored on every way out, including after an exception.
                SetCurrentCursor(Cursors.Default);
            }
        }

        /// <summary>
        /// Returns the stored path for the program and instance, or an empty string when no program
        /// information exists.
        /// </summary>
        private string GetInstallationPath(BDP_BinaryDataProgram BDP_Id, string instanceName)
        {
            BinaryDataProgram info = Tool.GetProgramInformation(BDP_Id, instanceName);
            if (info != null)
                return info.BPI_Path;

            return string.Empty;
        }
    }
}
