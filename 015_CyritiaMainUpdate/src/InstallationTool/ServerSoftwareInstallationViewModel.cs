/*
 * Backs the tab that installs server programs for one database and instance on one machine.
 * Choosing a database derives the instance name. Changing the database, the server name or the
 * instance name reloads the program list from InstallTool for that server and instance. The
 * MainServer, WebServer and ApplicationServer role flags set each listed program's Install mark,
 * and the marks are reapplied after each reload. Install runs on a worker thread through an async
 * command that is disabled while it runs, passes every listed program to
 * InstallTool.InstallProgram, and then reloads the list.
 */
using AsyncAwaitBestPractices.MVVM;
using Cyritia.Main.Common;
using Cyritia.Main.Common.Cursor;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Update.Installation;
using Cyritia.Main.Update.Installation.InstallPrograms;
using Cyritia.Main.Utility;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Cyritia.Main.Update.InstallationTool
{
    public class ServerSoftwareInstallationViewModel : InstallationToolPartViewModel
    {
        string _databaseName;

        string _serverName;
        string _instanceName;

        /// <summary>
        /// Hold the last task and token source started by DelayedLoadInstalledPrograms, so a later
        /// call can cancel that run and wait for it.
        /// </summary>
        Task _delayedLoadInstalledProgramsTask = null;
        CancellationTokenSource _delayedLoadInstalledProgramsCancellationTokenSource = null;


        public ServerSoftwareInstallationViewModel(MainWindowViewModel parent, string options, ILog log) : base(options, log, parent)
        {
            // Created before DatabaseName is set below, because that setter reloads programs into
            // this collection.
            _installedPrograms = Parent.ObservableCollectionExFactory.Create<BinaryDataProgram>();
            // The first database starting with k2_ or cyritia_ becomes the default. Setting it
            // already loads the program list, before ServerName is set.
            foreach (var db in Databases)
            {
                if (db.Name.StartsWith("k2_") || db.Name.StartsWith("cyritia_"))
                {
                    DatabaseName = db.Name;
                    break;
                }
            }
            // When no database matched, the setter above did not run. This call then puts this
            // tab's connection string, with an empty database part, into the global setting.
            ApplyConnectionString();
            // Changing from null triggers another reload, now with this machine as the server.
            ServerName = Environment.MachineName;
        }

        public override string ConnectionString
        {
            get
            {
                return GetConnectionString(DatabaseName);
            }
        }

        public string DatabaseName
        {
            get
            {
                return _databaseName;
            }
            set
            {
                if (_databaseName != value)
                {
                    _databaseName = value;
                    OnPropertyChanged("DatabaseName");
                    // The global connection string follows the selected database before the
                    // instance name and program list are updated.
                    ApplyConnectionString();

                    // The instance name is the database name without its prefix. Examples:
                    // "k2_abc" gives "abc"; "cyritia_cyritia" gives "cyritia", which becomes "";
                    // "k2_net" gives "net", which is on the legacy list and so becomes "".
                    var instanceName = _databaseName?.Replace("k2_", "")?.Replace("cyritia_", "");
                    if (instanceName == "cyritia")
                    {
                        instanceName = "";
                    }

                    // Setting InstanceName reloads the programs itself when the value changes. The
                    // reload below runs as well, so one database change can load the list twice.
                    if (IsLegacyInstanceInstalledAsDefaultOrDefaultInstance(instanceName))
                    {
                        InstanceName = "";
                    }
                    else
                    {
                        InstanceName = instanceName;
                    }

                    LoadInstalledPrograms();
                }
            }
        }        

        public string ServerName
        {
            get
            {
                return _serverName;
            }
            set
            {
                if (_serverName != value)
                {
                    _serverName = value;
                    OnPropertyChanged("ServerName");
                    // Programs are listed per server, so a new name reloads the list.
                    LoadInstalledPrograms();
                }
            }
        }

        //Which instance of server software to install
        public string InstanceName
        {
            get
            {
                return _instanceName;
            }
            set
            {
                if (_instanceName != value)
                {
                    _instanceName = value;
                    OnPropertyChanged("InstanceName");
                    // The reload also reapplies the portal CMS mark, which depends on whether the
                    // instance name is empty.
                    LoadInstalledPrograms();
                }
            }
        }

        /// <summary>
        /// Cancels the token of the previous run and waits up to 3000 ms for that task. It then
        /// starts a new thread-pool task with a fresh token source that calls
        /// LoadInstalledPrograms.
        /// </summary>
        void DelayedLoadInstalledPrograms()
        {
            if (_delayedLoadInstalledProgramsTask != null)
            {
                _delayedLoadInstalledProgramsCancellationTokenSource.Cancel();
                _delayedLoadInstalledProgramsTask.Wait(3000);
            }
            _delayedLoadInstalledProgramsCancellationTokenSource = new CancellationTokenSource();
            _delayedLoadInstalledProgramsTask = Task.Run(() =>
            {
                Task.Delay(2000, _delayedLoadInstalledProgramsCancellationTokenSource.Token);
                LoadInstalledPrograms();
            });
        }


        bool _mainServer = false;
        public bool MainServer
        {
            get
            {
                return _mainServer;
            }
            set
            {
                if (_mainServer != value)
                {
                    _mainServer = value;
                    OnPropertyChanged("MainServer");
                    // Role flags only change the Install marks of the current list; nothing is
                    // reloaded.
                    SetInstallationPreferences();
                }
            }
        }

        bool _webServer = false;
        public bool WebServer
        {
            get
            {
                return _webServer;
            }
            set
            {
                if (_webServer != value)
                {
                    _webServer = value;
                    OnPropertyChanged("WebServer");
                    SetInstallationPreferences();
                }
            }
        }

        bool _applicationServer = false;
        public bool ApplicationServer
        {
            get
            {
                return _applicationServer;
            }
            set
            {
                if (_applicationServer != value)
                {
                    _applicationServer = value;
                    OnPropertyChanged("ApplicationServer");
                    SetInstallationPreferences();
                }
            }
        }


        private IAsyncCommand _installCommand;
        private bool _canInstall = true;
        public IAsyncCommand InstallCommand
        {
            get
            {
                if (_installCommand is null)
                {
                    // The can-execute part reads CanInstall, which InstallAsync clears for the
                    // duration of a run.
                    _installCommand = new AsyncRelayCommand(() => InstallAsync(), (_) => CanInstall);
                }
                return _installCommand;
            }
        }

        public bool CanInstall
        {
            get => _canInstall;
            set
            {
                if (_canInstall != value)
                {
                    _canInstall = value;
                    OnPropertyChanged("CanInstall");
                    // Raised so views re-query whether the command can execute.
                    InstallCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public async Task InstallAsync()
        {
            try
            {
                CanInstall = false;
                // Install runs on a thread-pool thread. The finally block re-enables the command
                // however the run ends.
                await Task.Run(() => Install());
            }
            finally
            {
                CanInstall = true;
            }
        }

        public void Install()
        {
            try
            {
                // Reapplied because other tabs also write the shared global connection string.
                ApplyConnectionString();
                // A snapshot is iterated, so clearing or refilling the collection during the loop
                // does not affect it.
                foreach (var d in _installedPrograms.ToArray())
                {
                    // Each listed program is passed with the current ServerName and InstanceName,
                    // and the other optional arguments are left null.
                    Tool.InstallProgram(d, null, null, null, null, null, ServerName, true, false, InstanceName);
                }
                // Reloads so the list shows the state after installation. Role marks are reapplied
                // if any role is set.
                LoadInstalledPrograms();
                LogStatus("Done");
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
            finally
            {
                SetCurrentCursor(Cursors.Arrow);
            }
        }

        /// <summary>
        /// Sets each program's Install mark from the three role flags. Programs whose Id is not
        /// listed keep their current mark. Example: with only WebServer set and an empty instance
        /// name, the web service, mobile map, mobile help, portal CMS and external messaging server
        /// are marked, and the client and main-server programs are cleared.
        /// </summary>
        void SetInstallationPreferences()
        {
            foreach (var d in _installedPrograms)
            {
                switch (d.BDP_Id)
                {
                    case BDP_BinaryDataProgram.CyritiaClient:
                        d.Install = MainServer || ApplicationServer;
                        break;
                    case BDP_BinaryDataProgram.CyritiaMultiConnect:
                    case BDP_BinaryDataProgram.CyritiaFileStorageRetrieverService:
                    case BDP_BinaryDataProgram.CyritiaTaxiMessagingServer:
                    case BDP_BinaryDataProgram.CyritiaDispatchProtocols:
                    case BDP_BinaryDataProgram.CyritiaExportClient:
                    case BDP_BinaryDataProgram.CyritiaExportService:
                        d.Install = MainServer;
                        break;
                    case BDP_BinaryDataProgram.CyritiaExternalMessagingServer:
                        d.Install = MainServer || WebServer || ApplicationServer;
                        break;
                    case BDP_BinaryDataProgram.CyritiaWebService:
                    case BDP_BinaryDataProgram.CyritiaMobileMap:
                    case BDP_BinaryDataProgram.CyritiaMobileHelp:
                        d.Install = WebServer;
                        break;
                    case BDP_BinaryDataProgram.CyritiaWebServicePortalCMS:
                        // Only the default instance, whose name is empty, gets the portal CMS.
                        d.Install = WebServer && string.IsNullOrEmpty(InstanceName);
                        break;
                    default:
                        break;
                }
            }
        }

        readonly ObservableCollectionEx<BinaryDataProgram> _installedPrograms;
        public ObservableCollectionEx<BinaryDataProgram> InstalledPrograms
        {
            get
            {
                return _installedPrograms;
            }
        }
        void LoadInstalledPrograms()
        {
            // Role flags are reapplied after a reload when any role is set; otherwise the list
            // shows the items exactly as the tool returns them.
            var install = Tool.GetInstalledPrograms(ServerName, InstanceName);
            // Refilled in place, so bindings to InstalledPrograms keep the same collection.
            _installedPrograms.Clear();
            foreach (var i in install)
            {
                _installedPrograms.Add(i);
            }
            if (MainServer || WebServer || ApplicationServer)
            {
                SetInstallationPreferences();
            }
        }
    }
}
