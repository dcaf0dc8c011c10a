/*
 * Holds the state shared by all installation tool tabs: the server, credentials and authentication
 * mode from logon, the server's database list, and the log. The constructor fills the database
 * list, points CallerBase's global connection string at master, and then builds the five tab view
 * models. Each tab receives this object both as its parent and as its ILog. Mode decides which tab
 * groups and the log are visible. GetConnectionString turns the stored credentials into a
 * connection string for any database, and log lines are added newest first.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Update.Installation;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Linq;

namespace Cyritia.Main.Update.InstallationTool
{
    public class MainWindowViewModel : ViewModelBase, ILog
    {
        public enum Modes
        {
            InstallClient,
            InstallServer,
            Advanced,
            SilentInstall
        }
        Modes _mode;
        public Modes Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                if (_mode != value)
                {
                    _mode = value;
                    OnPropertyChanged("Mode");
                    // SilentInstall has no case here, so switching to it leaves the visibility
                    // flags as they were.
                    switch (_mode)
                    {
                        case Modes.InstallServer:
                            ShowServerInstallationTabs = true;
                            ShowImportExportTabs = false;
                            ShowLog = true;
                            break;
                        case Modes.Advanced:
                            ShowServerInstallationTabs = true;
                            ShowImportExportTabs = true;
                            ShowLog = true;
                            break;
                        case Modes.InstallClient:
                            ShowServerInstallationTabs = false;
                            ShowImportExportTabs = false;
                            ShowLog = false;
                            break;
                    }
                }
            }
        }

        bool _showServerInstallationTabs;
        public bool ShowServerInstallationTabs
        {
            get
            {
                return _showServerInstallationTabs;
            }
            set
            {
                if (_showServerInstallationTabs != value)
                {
                    _showServerInstallationTabs = value;
                    OnPropertyChanged("ShowServerInstallationTabs");
                }
            }
        }

        bool _showImportExportTabs;
        public bool ShowImportExportTabs
        {
            get
            {
                return _showImportExportTabs;
            }
            set
            {
                if (_showImportExportTabs != value)
                {
                    _showImportExportTabs = value;
                    OnPropertyChanged("ShowImportExportTabs");
                }
            }
        }

        bool _showLog;
        public bool ShowLog
        {
            get
            {
                return _showLog;
            }
            set
            {
                if (_showLog != value)
                {
                    _showLog = value;
                    OnPropertyChanged("ShowLog");
                }
            }
        }

        public ObservableCollectionEx<ComboBoxItem> DatabaseNames
        {
            get
            {
                return _databaseNames;
            }
        }

        /// <summary>
        /// Merges the server's list into the existing collection instead of replacing it. New names
        /// are appended, vanished names are removed, and the remaining items keep their objects and
        /// positions.
        /// </summary>
        public void ReloadDatabaseNames()
        {
            var tool = new InstallTool();
            var dbNamesCurrent = _databaseNames;
            // False sorts before true, so names containing "cyritia" or "k2" (case-sensitive) come
            // first, then the rest alphabetically. Example: master, k2_x, abc gives k2_x, abc,
            // master. The order affects only where new names are appended.
            var dbNamesUpdated = tool.GetDatabases().OrderBy(a => !a.Contains("cyritia") && !a.Contains("k2")).ThenBy(a => a).ToList();
            // Starts as a copy of every current item. Each name still on the server is struck off,
            // and whatever is left is removed afterwards. Example: current a, b and server b, c: c
            // is appended, a is left in removed, and the result is b, c.
            var removed = new List<ComboBoxItem>(dbNamesCurrent);            
            foreach (var name in dbNamesUpdated)
            {                
                // Names are matched exactly and case-sensitively.
                var existingValue = _databaseNames.FirstOrDefault(a => a.Name == name);
                if (existingValue == null)
                {
                    // New items carry only a Name; their Id keeps its default value.
                    _databaseNames.Add(new ComboBoxItem() { Name = name });
                }
                else
                {
                    removed.Remove(existingValue);
                }                
            }
            foreach (var remove in removed)
            {
                _databaseNames.Remove(remove);
            }
        }

        readonly ObservableCollectionEx<ComboBoxItem> _databaseNames;
        ObservableCollectionEx<string> _logs;

        public IObservableCollectionExFactory ObservableCollectionExFactory { get; }

        public MainWindowViewModel(string server, string username, string password, CallerBase.SecurityModes securityMode, string options, IMessageboxDialogService messageboxDialogService, IDialogHandler dialogHandler, IObservableCollectionExFactory observableCollectionExFactory)
        {
            ObservableCollectionExFactory = observableCollectionExFactory;
            _databaseNames = observableCollectionExFactory.Create<ComboBoxItem>();
            _logs = observableCollectionExFactory.Create<string>();
            DatabaseServer = server;
            DatabaseUsername = username;
            DatabasePassword = password;
            SecurityMode = securityMode;
            
            // Must run before the tabs are built. The server software tab picks its default
            // database from this list in its constructor, and isUpdate below reads it too.
            ReloadDatabaseNames();
            // Points the shared connection at master. A tab constructor that calls
            // ApplyConnectionString replaces it, as the server software tab's does.
            CallerBase.ManualConnectionStringGlobal = GetConnectionString("master");
            DatabaseInstallation = new DatabaseInstallationViewModel(this, options, this);
            ServerSoftwareInstallation = new ServerSoftwareInstallationViewModel(this, options, this);
            ClientInstallation = new ClientInstallationViewModel(this, options, messageboxDialogService, dialogHandler, this);
            UpdateData = new UpdateDataViewModel(this, options, this);
            ExportData = new ExportDataViewModel(this, options, messageboxDialogService, dialogHandler, this);
            // Any database starting with "cyritia" or "k2" (case-sensitive) opens the server
            // software tab first; otherwise the database installation tab opens first.
            var isUpdate = _databaseNames.Any(dbname => dbname.Name.StartsWith("cyritia") || dbname.Name.StartsWith("k2"));

            if (isUpdate)
            {
                StartupSelectServerSoftwareInstallation = true;
            }
            else
            {
                StartupSelectDatabaseInstallation = true;
            }
        }

        /// <summary>
        /// The Windows and Active Directory integrated modes use no stored credentials. Every other
        /// mode falls through to user id and password. Example: server S, Windows mode and database
        /// db give server=S;Integrated security=SSPI;database=db.
        /// </summary>
        public string GetConnectionString(string databaseName)
        {
            switch (SecurityMode)
            {
                case CallerBase.SecurityModes.WindowsAuthentication:
                    return "server=" + DatabaseServer + ";Integrated security=SSPI;" + "database=" + databaseName;                    
                case CallerBase.SecurityModes.ActiveDirectoryIntegrated:
                    return "server=" + DatabaseServer + ";Authentication=Active Directory Integrated;" + "database=" + databaseName;
            }
            return "server=" + DatabaseServer + ";uid=" + DatabaseUsername + ";pwd=" + DatabasePassword + ";" + "database=" + databaseName;
        }

        public DatabaseInstallationViewModel DatabaseInstallation { get; set; }
        public ServerSoftwareInstallationViewModel ServerSoftwareInstallation { get; set; }
        public ClientInstallationViewModel ClientInstallation { get; set; }
        public UpdateDataViewModel UpdateData { get; set; }
        public ExportDataViewModel ExportData { get; set; }



        public string DatabaseServer { get; set; }
        public string DatabaseUsername { get; set; }
        public string DatabasePassword { get; set; }
        public CallerBase.SecurityModes SecurityMode { get; set; }

        public bool StartupSelectDatabaseInstallation { get; set; }
        public bool StartupSelectServerSoftwareInstallation { get; set; }

        public ObservableCollectionEx<string> Logs
        {
            get
            {
                return _logs;
            }
            set
            {
                if (_logs != value)
                {
                    _logs = value;
                    OnPropertyChanged("Logs");
                }
            }
        }
        public void LogStatus(string str)
        {
            // Inserted at index 0, so the newest line is first. Each line is prefixed in brackets
            // with CallerBase.DatabaseNameFromConnectionString as it is at that moment.
            _logs.Insert(0, "[" + CallerBase.DatabaseNameFromConnectionString + "] " + str);            
        }

        //ILog
        public void AddLog(string text, bool error = false, string errorMessage = null)
        {
            // Implements ILog for the tabs. The error flag and message are ignored, so errors
            // appear as ordinary lines.
            LogStatus(text);
        }

        public string Caption
        {
            get
            {
                // Client mode shows the title without the version name.
                if (Mode == Modes.InstallClient)
                {
                    return "Installation tool";
                }
                return "Installation tool " + Util.VersionName;
            }
        }
    }
}
