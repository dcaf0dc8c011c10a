/*
 * Sets up a Cyritia database from a single page: it holds the settings and per-step check boxes
 * the page binds to, checks the license key against the update server, then runs the selected
 * steps in a fixed order on a background thread. InstallCommand calls InstallAsync, which disables
 * the command, runs Install on the thread pool and re-enables it afterwards. Install applies the
 * connection string, verifies the key and hands over to RunInstallationTasks. That method
 * downloads and unpacks archives into DownloadFolder through DownloadFile, then calls Tool for the
 * database, access, data and settings steps, reading files back from that folder. Each step clears
 * its Action flag when it succeeds and the run stops at the first failure, so running it again
 * resumes at the step that failed.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Cyritia.Main.Common;
using Cyritia.Main.Common.Cursor;
using Cyritia.Main.Update.CreateDatabase;
using Cyritia.Main.Utility;
using Cyritia.Main.Update.SevenZip;
using Cyritia.Main.Update.Installation;
using Cyritia.Main.Update.UpdateService.UpdateServerApi;

namespace Cyritia.Main.Update.InstallationTool
{
    /// <summary>
    /// Viewmodel for database installation page
    /// </summary>
    public class DatabaseInstallationViewModel : InstallationToolPartViewModel, ILog
    {
        /// <summary>
        /// Starts empty, so DatabaseName is plain cyritia until a postfix is entered. DatabaseName
        /// and RunInstallationTasks both read its Length, so the postfix has to stay non-null.
        /// </summary>
        private string _databasePostfix = "";
        private string _licenseKey = "";
        private string _version = "";
        /// <summary>
        /// _DTT_Id and _OFF_Id both start at 1 and are handed to most Tool calls in
        /// RunInstallationTasks. An OFF_Id of 0 is turned back into 1 there before any step uses
        /// it.
        /// </summary>
        private int _DTT_Id = 1;
        private int _OFF_Id = 1;
        /// <summary>
        /// Written to the database by the office name step through Tool.SetOfficeName, together
        /// with OFF_Id.
        /// </summary>
        private string _OFF_Name = "Company";
        /// <summary>
        /// Passed to Tool.CreateBackupFolder in the backup step and again to
        /// Tool.EnterSystemTableData in the license key step.
        /// </summary>
        private string _backupFolder = @"c:\backup\";
        /// <summary>
        /// _trustedUsers and _noPasswordUsers hold account names separated by semicolons. The
        /// constructor fills them, and RunInstallationTasks splits them on ';' and handles one
        /// account per pass.
        /// </summary>
        private string _trustedUsers = "";
        private string _noPasswordUsers = "";
        /// <summary>
        /// Passed only to Tool.RegisterAttachmentPoller, together with both attachment folders
        /// below.
        /// </summary>
        private bool _connectAttachmentsByFreightBillNumber = true;
        /// <summary>
        /// Both attachment folders feed two steps: Tool.CreateAttachmentFolders creates them, then
        /// Tool.RegisterAttachmentPoller registers them for OFF_Id.
        /// </summary>
        private string _incomingAttachmentsFolder = @"c:\K2Attachments\In";
        private string _attachmentsStorageFolder = @"c:\K2Attachments\Storage";
        /// <summary>
        /// The server and port fields start empty and the constructor fills them. All five are
        /// passed, together with UpdateServer and DownloadFolder, to Tool.SetSystemServers in the
        /// system settings step. The ports stay strings all the way through.
        /// </summary>
        private string _messageServer = "";
        private string _messageServerPort = "";
        private string _fileServer = "";
        private string _fileServerPort = "";
        private string _messageProxy = "";
        private string _updateServer = "downloads.vendor.example";
        /// <summary>
        /// Everything downloaded lands under this folder. When the download step is selected the
        /// folder is first deleted recursively, then rebuilt by DownloadFile.
        /// </summary>
        private string _downloadFolder = @"c:\UpdateClientDownloads";
        /// <summary>
        /// Each Action flag selects one step of RunInstallationTasks. The step sets its flag back
        /// to false once it succeeds, so a later run skips work that is already done. All flags
        /// start on except demo data, and SelectAll restores exactly these defaults.
        /// </summary>
        private bool _actionDownloadFiles = true;
        private bool _actionCreateBackupFolder = true;
        private bool _actionCreateDatabase = true;
        private bool _actionCreateDatabaseStructure = true;
        private bool _actionSetAccessRights = true;
        private bool _actionSetLoginWithoutPasswordUsers = true;
        private bool _actionLoadTerminology = true;
        private bool _actionLoadBasicData = true;
        private bool _actionCreateAttachmentFolders = true;
        private bool _actionRegisterAttachmentPoller = true;
        private bool _actionUploadProgramFiles = true;
        private bool _actionLoadAddressData = true;
        private bool _actionSetVersion = true;
        private bool _actionSetOfficeName = true;
        private bool _actionSetLicenseKey = true;
        private bool _actionSetSystemSettings = true;
        /// <summary>
        /// Its Name is appended to the basic data folder to form the file path of the basic data
        /// import. The constructor picks the default value.
        /// </summary>
        private XmlDataImportOptions _selectedInstallationOption;
        private bool _actionCreateDemoData = false;
        /// <summary>
        /// Starts true so the install button is enabled. InstallAsync sets it to false for the
        /// duration of a run.
        /// </summary>
        private bool _canInstall = true;

        /// <summary>
        /// Starts viewmodel page for database installation
        /// </summary>
        /// <param name="parent">Reference to parent installation tool viewmodel</param>
        /// <param name="options">Installation options one char at a time</param>
        /// <param name="log">Reference to logger</param>
        public DatabaseInstallationViewModel(MainWindowViewModel parent, string options, ILog log) : base(options, log, parent)
        {

            new InstallTool();
            // No key has been entered yet, so this client is given the literal "none" in place of
            // one. Its GetTargetVersion answer becomes the default Version. RunInstallationTasks
            // asks again with the real key only if Version is empty by then.
            UpdateClient client = new UpdateClient(null, "none");
            Version = client.GetTargetVersion();

            // The file server, message server and proxy all default to this machine's name. The
            // ports default to 8000 and 5001.
            FileServer = Environment.MachineName;
            FileServerPort = "8000";
            MessageServer = Environment.MachineName;
            MessageServerPort = "5001";
            MessageProxy = Environment.MachineName;
            // Three accounts by default, for example "DOMAIN\Domain users;IIS
            // APPPOOL\DefaultAppPool;NT AUTHORITY\SYSTEM". The last entry is compared verbatim in
            // the access rights step to decide whether sysadmin is granted, so editing its
            // spelling changes that outcome.
            TrustedUsers = $"{Environment.UserDomainName}\\Domain users;IIS APPPOOL\\DefaultAppPool;NT AUTHORITY\\SYSTEM";
            // Only the bare user name, without a domain part, is used as the single default
            // no-password account.
            NoPasswordUsers = Environment.UserName;
            // This predicate is the same one IncludeInstallationOption filters on, so the default
            // is one of the options the page lists. If no option has CreateDatabase set, the
            // selection stays null.
            SelectedInstallationOption = InstallationOptions.FirstOrDefault(a => a.CreateDatabase);
        }

        /// <summary>
        /// Database postfix so you can run 2 or more Cyritia databases on the same sqlserver, just give a number as postfix... 
        /// </summary>
        public string DatabasePostfix
        {
            get
            {
                return _databasePostfix;
            }

            set
            {
                // Comparing before assigning keeps the setter from raising PropertyChanged when
                // the value has not changed. Every setter in this class follows the same pattern.
                if (_databasePostfix != value)
                {
                    _databasePostfix = value;
                    OnPropertyChanged(nameof(DatabasePostfix));
                    // DatabaseName has no setter of its own and is computed from the postfix, so
                    // its change notification has to be raised here for bindings to refresh.
                    OnPropertyChanged(nameof(DatabaseName));
                }
            }
        }
        
        /// <summary>
        /// Gets the database name from the given posfix in the form cyritia_postfix, or just cyritia if no postfix given
        /// </summary>
        public string DatabaseName
        {
            get     
            {
                // For example, a postfix of "2" gives cyritia_2, while an empty postfix gives
                // plain cyritia.
                if (DatabasePostfix.Length > 0)
                {
                    return $"cyritia_{DatabasePostfix}";
                }
                else
                {
                    return "cyritia";
                }
            }
        }

        /// <summary>
        /// Overribde datbabase connection to use database by name cyritia_postfix, or just cyritia if no postfix given
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                // Any code that reads ConnectionString through the base type gets this override.
                // That includes UpdateDatabaseStructure, so all of it targets the database named
                // by the current postfix.
                return GetConnectionString(DatabaseName);
            }
        }

        /// <summary>
        /// License key for the Cyritia instance
        /// </summary>
        public string LicenseKey
        {
            get
            {
                return _licenseKey;
            }

            set
            {
                if (_licenseKey != value)
                {
                    _licenseKey = value;
                    OnPropertyChanged(nameof(LicenseKey));
                }
            }
        }

        /// <summary>
        /// Version of Cyritia to install, normally the same as the update server 
        /// </summary>
        public string Version
        {
            get
            {
                return _version;
            }

            set
            {
                if (_version != value)
                {
                    _version = value;
                    OnPropertyChanged(nameof(Version));
                }
            }
        }

        /// <summary>
        /// Database terminology id
        /// </summary>
        public int DTT_Id
        {
            get
            {
                return _DTT_Id;
            }

            set
            {
                if (_DTT_Id != value)
                {
                    _DTT_Id = value;
                    OnPropertyChanged(nameof(DTT_Id));
                }
            }
        }

        /// <summary>
        /// Office id, normally 1
        /// </summary>
        public int OFF_Id
        {
            get
            {
                return _OFF_Id;
            }

            set
            {
                if (_OFF_Id != value)
                {
                    _OFF_Id = value;
                    OnPropertyChanged(nameof(OFF_Id));
                }
            }
        }

        /// <summary>
        /// Offoce name, normally your company name 
        /// </summary>
        public string OFF_Name
        {
            get
            {
                return _OFF_Name;
            }

            set
            {
                if (_OFF_Name != value)
                {
                    _OFF_Name = value;
                    OnPropertyChanged(nameof(OFF_Name));
                }
            }
        }

        /// <summary>
        /// Location for database backups, must be a path that the database user has access too, ex: c:\backup
        /// </summary>
        public string BackupFolder
        {
            get
            {
                return _backupFolder;
            }

            set
            {
                if (_backupFolder != value)
                {
                    _backupFolder = value;
                    OnPropertyChanged(nameof(BackupFolder));
                }
            }
        }

        /// <summary>
        /// Trusted windows users connecting to sqlclient via OLEDB, must add the user to sqlserver logins
        /// </summary>
        public string TrustedUsers
        {
            get
            {
                return _trustedUsers;
            }

            set
            {
                if (_trustedUsers != value)
                {
                    _trustedUsers = value;
                    OnPropertyChanged(nameof(TrustedUsers));
                }
            }
        }

        /// <summary>
        /// Windows user that can just log on. With OLEDB you only have to trust the user because the server will not have the users
        /// password, but it can create a process under that user and use that security token. Used for external processes calling Cyritia to execute actions.
        /// </summary>
        public string NoPasswordUsers
        {
            get
            {
                return _noPasswordUsers;
            }

            set
            {
                if (_noPasswordUsers != value)
                {
                    _noPasswordUsers = value;
                    OnPropertyChanged(nameof(NoPasswordUsers));
                }
            }
        }

        /// <summary>
        /// Group attachments by FreightBillNumber
        /// </summary>
        public bool ConnectAttachmentsByFreightBillNumber
        {
            get
            {
                return _connectAttachmentsByFreightBillNumber;
            }
            set
            {
                if (_connectAttachmentsByFreightBillNumber != value)
                {
                    _connectAttachmentsByFreightBillNumber = value;
                    OnPropertyChanged(nameof(ConnectAttachmentsByFreightBillNumber));
                }
            }
        }

        public string IncomingAttachmentsFolder
        {
            get
            {
                return _incomingAttachmentsFolder;
            }
            set
            {
                if (_incomingAttachmentsFolder != value)
                {
                    _incomingAttachmentsFolder = value;
                    OnPropertyChanged(nameof(IncomingAttachmentsFolder));
                }
            }
        }

        public string AttachmentsStorageFolder
        {
            get
            {
                return _attachmentsStorageFolder;
            }
            set
            {
                if (_attachmentsStorageFolder != value)
                {
                    _attachmentsStorageFolder = value;
                    OnPropertyChanged(nameof(AttachmentsStorageFolder));
                }
            }
        }

        public XmlDataImportOptions SelectedInstallationOption
        {
            get
            {
                return _selectedInstallationOption;
            }
            set
            {
                if (_selectedInstallationOption != value)
                {
                    _selectedInstallationOption = value;
                    OnPropertyChanged(nameof(SelectedInstallationOption));
                }
            }
        }

        /// <summary>
        /// Messageserver hostname, normally the same machine running this tool
        /// </summary>
        public string MessageServer
        {
            get
            {
                return _messageServer;
            }
            set
            {
                if (_messageServer != value)
                {
                    _messageServer = value;
                    OnPropertyChanged(nameof(MessageServer));
                }
            }
        }

        /// <summary>
        /// Port for the Cyritia messageserver, no spaces, just a number, ex 8001
        /// </summary>
        public string MessageServerPort
        {
            get
            {
                return _messageServerPort;
            }
            set
            {
                if (_messageServerPort != value)
                {
                    _messageServerPort = value;
                    OnPropertyChanged(nameof(MessageServerPort));
                }
            }
        }

        /// <summary>
        /// Fileserver hostname, normally the same machine running this tool
        /// </summary>
        public string FileServer
        {
            get
            {
                return _fileServer;
            }
            set
            {
                if (_fileServer != value)
                {
                    _fileServer = value;
                    OnPropertyChanged(nameof(FileServer));
                }
            }
        }

        /// <summary>
        /// Port for the Cyritia Fileserver, no spaces, just a number, ex 8000
        /// </summary>
        public string FileServerPort
        {
            get
            {
                return _fileServerPort;
            }
            set
            {
                if (_fileServerPort != value)
                {
                    _fileServerPort = value;
                    OnPropertyChanged(nameof(FileServerPort));
                }
            }
        }

        /// <summary>
        /// Serverproxy hostname used by client, normally the same machine running this tool 
        /// </summary>
        public string MessageProxy
        {
            get
            {
                return _messageProxy;
            }
            set
            {
                if (_messageProxy != value)
                {
                    _messageProxy = value;
                    OnPropertyChanged(nameof(MessageProxy));
                }
            }
        }

        /// <summary>
        /// Update server, no https or similar in name, ex update.myserver.example
        /// </summary>
        public string UpdateServer
        {
            get
            {
                return _updateServer;
            }
            set
            {
                if (_updateServer != value)
                {
                    _updateServer = value;
                    OnPropertyChanged(nameof(UpdateServer));
                }
            }
        }

        /// <summary>
        /// Folder for update downloads, ex c:\UpdateClientDownloads, no other stuff in this folder plz as it will be deleted every time this tool is run 
        /// </summary>
        public string DownloadFolder
        {
            get
            {
                return _downloadFolder;
            }
            set
            {
                if (_downloadFolder != value)
                {
                    _downloadFolder = value;
                    OnPropertyChanged(nameof(DownloadFolder));
                }
            }
        }

        /// <summary>
        /// Check to download files from the update server, a connection need to be apropriatly configued 
        /// </summary>
        public bool ActionDownloadFiles
        {
            get
            {
                return _actionDownloadFiles;
            }
            set
            {
                if (_actionDownloadFiles != value)
                {
                    _actionDownloadFiles = value;
                    OnPropertyChanged(nameof(ActionDownloadFiles));
                }
            }
        }

        /// <summary>
        /// Check to create backup folder
        /// </summary>
        public bool ActionCreateBackupFolder
        {
            get
            {
                return _actionCreateBackupFolder;
            }
            set
            {
                if (_actionCreateBackupFolder != value)
                {
                    _actionCreateBackupFolder = value;
                    OnPropertyChanged(nameof(ActionCreateBackupFolder));
                }
            }
        }

        /// <summary>
        /// Turn on/off creating of database, the account executing this must have contolrole in sqlserver
        /// </summary>
        public bool ActionCreateDatabase
        {
            get
            {
                return _actionCreateDatabase;
            }
            set
            {
                if (_actionCreateDatabase != value)
                {
                    _actionCreateDatabase = value;
                    OnPropertyChanged(nameof(ActionCreateDatabase));
                }
            }
        }

        /// <summary>
        /// Turn on/off creating database structure, the account executing this must sysadmin in sqlserver
        /// </summary>
        public bool ActionCreateDatabaseStructure
        {
            get
            {
                return _actionCreateDatabaseStructure;
            }
            set
            {
                if (_actionCreateDatabaseStructure != value)
                {
                    _actionCreateDatabaseStructure = value;
                    OnPropertyChanged(nameof(ActionCreateDatabaseStructure));
                }
            }
        }

        /// <summary>
        /// Turn on/off setting access rights, use this for every service or account that need to connect to the Cyritia database
        /// </summary>
        public bool ActionSetAccessRights
        {
            get
            {
                return _actionSetAccessRights;
            }
            set
            {
                if (_actionSetAccessRights != value)
                {
                    _actionSetAccessRights = value;
                    OnPropertyChanged(nameof(ActionSetAccessRights));
                }
            }
        }

        /// <summary>
        /// Turn on/off setting access rights without password, use this for external applications that run as a user specified here.
        /// </summary>
        public bool ActionSetLoginWithoutPasswordUsers
        {
            get
            {
                return _actionSetLoginWithoutPasswordUsers;
            }
            set
            {
                if (_actionSetLoginWithoutPasswordUsers != value)
                {
                    _actionSetLoginWithoutPasswordUsers = value;
                    OnPropertyChanged(nameof(ActionSetLoginWithoutPasswordUsers));
                }
            }
        }

        /// <summary>
        /// Turn on/off load of terminology to database
        /// </summary>
        public bool ActionLoadTerminology
        {
            get
            {
                return _actionLoadTerminology;
            }
            set
            {
                if (_actionLoadTerminology != value)
                {
                    _actionLoadTerminology = value;
                    OnPropertyChanged(nameof(ActionLoadTerminology));
                }
            }
        }

        /// <summary>
        /// Turn on/off loading of basic data, ex cantons, countries...
        /// </summary>
        public bool ActionLoadBasicData
        {
            get
            {
                return _actionLoadBasicData;
            }
            set
            {
                if (_actionLoadBasicData != value)
                {
                    _actionLoadBasicData = value;
                    OnPropertyChanged(nameof(ActionLoadBasicData));
                }
            }
        }

        /// <summary>
        /// Turn on/off creating folders for atachmentpoller
        /// </summary>
        public bool ActionCreateAttachmentFolders
        {
            get
            {
                return _actionCreateAttachmentFolders;
            }
            set
            {
                if (_actionCreateAttachmentFolders != value)
                {
                    _actionCreateAttachmentFolders = value;
                    OnPropertyChanged(nameof(ActionCreateAttachmentFolders));
                }
            }
        }

        /// <summary>
        /// Turn on/off registering attachmentpoller
        /// </summary>
        public bool ActionRegisterAttachmentPoller
        {
            get
            {
                return _actionRegisterAttachmentPoller;
            }
            set
            {
                if (_actionRegisterAttachmentPoller != value)
                {
                    _actionRegisterAttachmentPoller = value;
                    OnPropertyChanged(nameof(ActionRegisterAttachmentPoller));
                }
            }
        }

        /// <summary>
        /// Turn on/off uploading of programfiles (binaries), if it need an update 
        /// </summary>
        public bool ActionUploadProgramFiles
        {
            get
            {
                return _actionUploadProgramFiles;
            }
            set
            {
                if (_actionUploadProgramFiles != value)
                {
                    _actionUploadProgramFiles = value;
                    OnPropertyChanged(nameof(ActionUploadProgramFiles));
                }
            }
        }

        /// <summary>
        /// Turn on/off uploading of addresses (BCP file)
        /// </summary>
        public bool ActionLoadAddressData
        {
            get
            {
                return _actionLoadAddressData;
            }
            set
            {
                if (_actionLoadAddressData != value)
                {
                    _actionLoadAddressData = value;
                    OnPropertyChanged(nameof(ActionLoadAddressData));
                }
            }
        }

        /// <summary>
        /// Turn on setting version, used for the UI headline
        /// </summary>
        public bool ActionSetVersion
        {
            get
            {
                return _actionSetVersion;
            }
            set
            {
                if (_actionSetVersion != value)
                {
                    _actionSetVersion = value;
                    OnPropertyChanged(nameof(ActionSetVersion));
                }
            }
        }

        /// <summary>
        /// Turn on setting office name, used for printing and similar
        /// </summary>
        public bool ActionSetOfficeName
        {
            get
            {
                return _actionSetOfficeName;
            }
            set
            {
                if (_actionSetOfficeName != value)
                {
                    _actionSetOfficeName = value;
                    OnPropertyChanged(nameof(ActionSetOfficeName));
                }
            }
        }

        /// <summary>
        /// Turn on setting license key
        /// </summary>
        public bool ActionSetLicenseKey
        {
            get
            {
                return _actionSetLicenseKey;
            }
            set
            {
                if (_actionSetLicenseKey != value)
                {
                    _actionSetLicenseKey = value;
                    OnPropertyChanged(nameof(ActionSetLicenseKey));
                }
            }
        }

        /// <summary>
        /// Turn on setting system settings
        /// </summary>
        public bool ActionSetSystemSettings
        {
            get
            {
                return _actionSetSystemSettings;
            }
            set
            {
                if (_actionSetSystemSettings != value)
                {
                    _actionSetSystemSettings = value;
                    OnPropertyChanged(nameof(ActionSetSystemSettings));
                }
            }
        }

        /// <summary>
        /// Turn on creation of demo data
        /// </summary>
        public bool ActionCreateDemoData
        {
            get
            {
                return _actionCreateDemoData;
            }
            set
            {
                if (_actionCreateDemoData != value)
                {
                    _actionCreateDemoData = value;
                    OnPropertyChanged(nameof(ActionCreateDemoData));
                }
            }
        }

        /// <summary>
        /// Verify license key
        /// </summary>
        /// <returns>True if license key exist</returns>
        private bool VerifyLicenseKey()
        {
            // The check asks the update server for a target version using the entered key.
            // Exceptions from the client are not caught here; they propagate through Install to
            // the awaiter of InstallAsync.
            LogStatus("Verifying license number");
            // The key is trimmed so pasted whitespace does not alter it. The same trimmed form is
            // used by DownloadFile, by RunInstallationTasks and in the license key step.
            var client = new UpdateClient(null, LicenseKey.Trim());
            var v = client.GetTargetVersion();
            // Both a null answer and an empty string count as an invalid key. In that case Install
            // stops before any step runs and all Action flags stay as they were.
            if (string.IsNullOrEmpty(v))
            {
                LogStatus("Incorret license number");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Created lazily by the InstallCommand getter and then reused for the life of the view
        /// model.
        /// </summary>
        private AsyncAwaitBestPractices.MVVM.IAsyncCommand _installCommand;
        /// <summary>
        /// Installation command, the only command on this page, does all the stuff in one go
        /// </summary>
        public AsyncAwaitBestPractices.MVVM.IAsyncCommand InstallCommand
        {
            get
            {
                // The command is built on first read. The CanInstall setter reaches it through
                // this getter, so the command exists before RaiseCanExecuteChanged is called on
                // it.
                if (_installCommand == null)
                    _installCommand = new AsyncRelayCommand(() => { return InstallAsync(); },
                        (object _) => { return CanInstall; });

                 return _installCommand;
            }
        }

        /// <summary>
        /// Used to disable/enable installcommand button text
        /// </summary>
        public bool CanInstall
        {
            get
            {
                return _canInstall;
            }
            set
            {
                if (_canInstall != value)
                {
                    _canInstall = value;
                    OnPropertyChanged(nameof(CanInstall));
                    // Tells bound controls to call the can-execute delegate again. That delegate
                    // reads CanInstall, so the button state follows this property.
                    InstallCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public async Task InstallAsync()
        {
            try
            {
                // The command is disabled before the work starts, so a second click cannot begin a
                // parallel run while the first one is still busy on the thread pool.
                CanInstall = false;
                // Install blocks on network, file and database work, so it runs on a pool thread.
                // The await resumes here once it finishes or throws.
                await Task.Run(() =>
                {
                    Install();
                }); 
            }
            finally
            {
                // Being in a finally block, this re-enables the command even when Install throws.
                // The exception still propagates to the caller.
                CanInstall = true;
            }
        }

        /// <summary>
        /// Installation command, the only command on this page, does all the stuff in one go
        /// </summary>
        public void Install()
        {
            // The busy cursor is set before any work. The finally block restores the arrow even on
            // the early return after a failed license check.
            SetCurrentCursor(Cursors.AppStarting);

            try
            {
                // The connection string is applied before the license check. RunInstallationTasks
                // applies it again as its own first step.
                ApplyConnectionString();


                // Returns without running any step when the key is rejected. All Action flags stay
                // unchanged, so a retry offers the same selection.
                if (!VerifyLicenseKey())
                {
                    return;
                }

                RunInstallationTasks();
            }
            finally
            {
                SetCurrentCursor(Cursors.Arrow);
            }
        }

        private ICommand _selectAllCommand;
        /// <summary>
        /// Select all tasks
        /// </summary>
        public ICommand SelectAllCommand
        {
            get
            {
                if (_selectAllCommand == null)
                {
                    // Both the action and the can-execute test go through instance members.
                    // CanSelectAll is constant, so the command is always enabled.
                    _selectAllCommand = new RelayCommand(
                        param => SelectAll(param),
                        param => this.CanSelectAll
                    );
                }
                return _selectAllCommand;
            }
        }

        /// <summary>
        /// Action for select all task
        /// </summary>
        /// <param name="param"></param>
        public void SelectAll(object param)
        {
            // Sets the sixteen step flags from downloads through system settings to true, which
            // matches their field defaults. Each assignment raises its own change notification.
            ActionDownloadFiles = true;
            ActionCreateBackupFolder = true;
            ActionCreateDatabase = true;
            ActionCreateDatabaseStructure = true;
            ActionSetAccessRights = true;
            ActionSetLoginWithoutPasswordUsers = true;
            ActionLoadTerminology = true;
            ActionLoadBasicData = true;
            ActionCreateAttachmentFolders = true;
            ActionRegisterAttachmentPoller = true;
            ActionUploadProgramFiles = true;
            ActionLoadAddressData = true;
            ActionSetVersion = true;
            ActionSetOfficeName = true;
            ActionSetLicenseKey = true;
            ActionSetSystemSettings = true;
            // Demo data is forced off, so it stays opt-in even after select all.
            ActionCreateDemoData = false;
        }

        /// <summary>
        /// Check for allow select all
        /// </summary>
        public bool CanSelectAll
        {
            get
            {
                // A constant true, so the select all command can always run.
                return true;
            }
        }

        private ICommand _selectNoneCommand;
        /// <summary>
        /// Select no tasks
        /// </summary>
        public ICommand SelectNoneCommand
        {
            get
            {
                if (_selectNoneCommand == null)
                {
                    _selectNoneCommand = new RelayCommand(
                        param => SelectNone(param),
                        param => this.CanSelectNone
                    );
                }
                // Built once on first read; its can-execute delegate reads CanSelectNone, which is
                // always true.
                return _selectNoneCommand;
            }
        }

        /// <summary>
        /// Action for select none task
        /// </summary>
        /// <param name="param"></param>
        public void SelectNone(object param)
        {
            // Clears all seventeen flags, demo data included. A run after select none still
            // applies the connection string, may fetch Version, adjusts OFF_Id and then only logs
            // DONE.
            ActionDownloadFiles = false;
            ActionCreateBackupFolder = false;
            ActionCreateDatabase = false;
            ActionCreateDatabaseStructure = false;
            ActionSetAccessRights = false;
            ActionSetLoginWithoutPasswordUsers = false;
            ActionLoadTerminology = false;
            ActionLoadBasicData = false;
            ActionCreateAttachmentFolders = false;
            ActionRegisterAttachmentPoller = false;
            ActionUploadProgramFiles = false;
            ActionLoadAddressData = false;
            ActionSetVersion = false;
            ActionSetOfficeName = false;
            ActionSetLicenseKey = false;
            ActionSetSystemSettings = false;
            ActionCreateDemoData = false;
        }

        /// <summary>
        /// Check for allow select none
        /// </summary>
        public bool CanSelectNone
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// False by default. When set, BCP archives are unpacked into DownloadFolder\Data instead
        /// of DownloadFolder\InstallationTool\Data.
        /// </summary>
        public bool DownloadBCPFileToRootDataFolder { get; set; }

        /// <summary>
        /// Download a file from the updateserver.
        /// </summary>
        /// <param name="version">Version number for the file ex 0.0.99.8</param>
        /// <param name="fileType">What type of file, see update server for file types</param>
        /// <param name="downloadFolder">Folder were the file is downloaded</param>
        /// <returns></returns>
        public bool DownloadFile(string version, UpdateClient.FileTypes fileType, string downloadFolder)
        {
            // Declared outside the switches so the download lambdas passed to Util.Retry can
            // capture the URL looked up once above them.
            string downloadUrl;
            try
            {
                LogStatus($"Downloading {fileType}");
                // Uses the trimmed license key. Because GetDownloadLink runs inside the try block,
                // a failed lookup lands in the catch below and returns false.
                var client = new UpdateClient(null, LicenseKey.Trim());
                downloadUrl = client.GetDownloadLink(version, fileType);
                // After RemoveDownloadFolder has deleted the folder, the first download recreates
                // it here. Later downloads find it already present.
                if (!Directory.Exists(downloadFolder))
                {
                    Directory.CreateDirectory(downloadFolder);
                }
                using WebClient webClient = new WebClient();
                // These defaults apply to every type the first switch does not list: such archives
                // get a .7z name and are unpacked with SevenZipWrapper.
                var isZipFile = false;
                var compressedFileSuffix = "7z";
                // This switch only chooses the archive format. The four Zip types switch to a .zip
                // name and ZipFile extraction. For example, BCPZip becomes BCP.zip extracted by
                // ZipFile, while BCP stays BCP.7z extracted by 7-Zip.
                switch (fileType)
                {
                    case UpdateClient.FileTypes.BCPZip:
                        {
                            isZipFile = true;
                            compressedFileSuffix = "zip";
                        }
                        break;

                    case UpdateClient.FileTypes.DatabaseToolZip:
                        {
                            isZipFile = true;
                            compressedFileSuffix = "zip";
                        }
                        break;

                    case UpdateClient.FileTypes.DatabaseZip:
                        {
                            isZipFile = true;
                            compressedFileSuffix = "zip";
                        }
                        break;

                    case UpdateClient.FileTypes.DataZip:
                        {
                            isZipFile = true;
                            compressedFileSuffix = "zip";
                        }
                        break;
                }

                // This switch pairs each plain type with its Zip variant so both share one target
                // path and one extraction folder. Any FileTypes value without a case here
                // downloads nothing and still returns true.
                switch (fileType)
                {
                    case UpdateClient.FileTypes.BCPZip:
                    case UpdateClient.FileTypes.BCP:
                        {
                            // With the default folder this is c:\UpdateClientDownloads\BCP.7z, or
                            // BCP.zip for BCPZip.
                            var bcpFilePath = Path.Combine(downloadFolder, $"BCP.{compressedFileSuffix}");
                            Util.Retry(() => webClient.DownloadFile(downloadUrl, bcpFilePath), 3, 100);
                            // The folder is relative to downloadFolder. By default the archive is
                            // unpacked into c:\UpdateClientDownloads\InstallationTool\Data, the
                            // same folder RunInstallationTasks reads BCP.xml from. With
                            // DownloadBCPFileToRootDataFolder set, it goes to
                            // c:\UpdateClientDownloads\Data instead.
                            string installationToolDataFolder = @"InstallationTool\Data";
                            if (DownloadBCPFileToRootDataFolder) 
                            {
                                installationToolDataFolder = @"Data";
                            }
                            // On a failed extraction the method returns false and the downloaded
                            // archive is left in place.
                            if (!ExtractFile(Path.Combine(downloadFolder, installationToolDataFolder), bcpFilePath, isZipFile))
                            {
                                return false;
                            }
                            // The archive is deleted only after a successful extraction, so the
                            // folder keeps the unpacked files and not the archive.
                            DeleteFile(bcpFilePath);
                        }
                        break;

                    case UpdateClient.FileTypes.DatabaseToolZip:
                    case UpdateClient.FileTypes.DatabaseTool:
                        {
                            var databaseToolFilePath = Path.Combine(downloadFolder, $"databasetool.{compressedFileSuffix}");
                            // An empty link skips the database tool entirely and the method still
                            // returns true.
                            if (!String.IsNullOrEmpty(downloadUrl))
                            {
                                try
                                {
                                    // Download and extraction exceptions are swallowed by the
                                    // catch below. A failed extraction that returns false without
                                    // throwing, however, still makes the whole download fail.
                                    Util.Retry(() => webClient.DownloadFile(downloadUrl, databaseToolFilePath), 3, 100);
                                    if (!ExtractFile(downloadFolder, databaseToolFilePath, isZipFile))
                                    {
                                        return false;
                                    }
                                    DeleteFile(databaseToolFilePath);
                                }
                                catch
                                {
                                    // Older installations do not have databasetool, so it is ok not to find it
                                }
                            }
                        }
                        break;

                    case UpdateClient.FileTypes.Binaries:
                        {
                            // Binaries always get a .7z name and are always unpacked with 7-Zip,
                            // whatever isZipFile holds. They land in the root of the download
                            // folder, which is the folder the program file upload step hands to
                            // Tool.UploadFiles.
                            var binariesFilePath = Path.Combine(downloadFolder, $"binaries.7z");
                            Util.Retry(() => webClient.DownloadFile(downloadUrl, binariesFilePath), 3, 100);
                            if (!ExtractFile(downloadFolder, binariesFilePath, false))
                            {
                                return false;
                            }
                            DeleteFile(binariesFilePath);
                        }
                        break;

                    case UpdateClient.FileTypes.Database:
                    case UpdateClient.FileTypes.DatabaseZip:
                        {
                            // Database scripts are unpacked into DownloadFolder\Database. The
                            // database structure step passes that folder to DatabaseCreator.
                            var datbaseFilePath = Path.Combine(downloadFolder, $"database.{compressedFileSuffix}");
                            Util.Retry(() => webClient.DownloadFile(downloadUrl, datbaseFilePath), 3, 100);
                            if (!ExtractFile(Path.Combine(downloadFolder, "Database"), datbaseFilePath, isZipFile))
                            {
                                return false;
                            }
                            DeleteFile(datbaseFilePath);
                        }
                        break;

                    case UpdateClient.FileTypes.Terminology:
                        {
                            // Terminology arrives as a single terminology.sql file, saved directly
                            // with no extraction and no deletion.
                            Util.Retry(() => webClient.DownloadFile(downloadUrl, Path.Combine(downloadFolder, "terminology.sql")), 3, 100);
                        }
                        break;

                    case UpdateClient.FileTypes.Snapshot:
                        {
                            // Saved as db.dacpac without extraction. RunInstallationTasks never
                            // requests this type.
                            Util.Retry(() => webClient.DownloadFile(downloadUrl, Path.Combine(downloadFolder, "db.dacpac")), 3, 100);
                        }
                        break;

                    case UpdateClient.FileTypes.DataZip:
                    case UpdateClient.FileTypes.Data:
                        {
                            // Data archives are unpacked into DownloadFolder\Data and then deleted
                            // once extraction succeeds.
                            var dataFilePath = Path.Combine(downloadFolder, $"data.{compressedFileSuffix}");
                            Util.Retry(() => webClient.DownloadFile(downloadUrl, dataFilePath), 3, 100);
                            if (!ExtractFile(Path.Combine(downloadFolder, "Data"), dataFilePath, isZipFile))
                            {
                                return false;
                            }
                            DeleteFile(dataFilePath);
                        }
                        break;
                }

                // Reached after any handled type completes, and also for a type with no case in
                // the second switch.
                return true;
            }
            catch (Exception e)
            {
                // Any exception in the URL lookup, folder creation, download or path handling is
                // logged and turned into false. RunInstallationTasks then logs its own error
                // status and stops.
                Util.LogError(e);
                return false;
            }
        }

        /// <summary>
        /// Deletes a downloaded archive on a best-effort basis. Nothing it does can fail the
        /// surrounding download.
        /// </summary>
        private void DeleteFile(string path)
        {
            try
            {
                int count = 0;
                // The counter is checked before the attributes are read, so the loop sleeps at
                // most 100 times at 100 ms each, roughly ten seconds, before giving up on the
                // wait.
                while (count++ < 100 && File.GetAttributes(path).HasFlag(FileAttributes.Offline))
                {
                    // This happens if using onedrive
                    Thread.Sleep(100);
                }

                // The delete is attempted even when the file is still marked offline after the
                // wait.
                File.Delete(path);
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so an archive that cannot be deleted is
                // simply left in the download folder.
                Util.LogError(e);
            }
        }

        private bool ExtractFile(string folder, string compressedFilePath, bool zipFile)
        {
            // isZipFile from DownloadFile picks the extractor: ZipFile for the Zip types and
            // SevenZipWrapper for everything else.
            if (zipFile)
            {
                return ExtractZipFile(folder, compressedFilePath);
            }
            else
            {
                return Extract7ZipFile(folder, compressedFilePath); ;
            }
        }

        private bool Extract7ZipFile(string folder, string compressedFilePath)
        {
            // This view model is passed in as the ILog, so the extractor reports through this
            // class's logging.
            var extrator = new SevenZipWrapper(this);
            return extrator.ExtractFileAndFolders(folder, compressedFilePath);
        }

        /// <summary>
        /// Used to force creation of empty folders
        /// </summary>
        private bool ExtractZipFile(string folder, string compressedFilePath)
        {
            try
            {
                // ExtractToDirectory creates the target folder if it is missing, but it throws if
                // a file it would write already exists. That is why the download step empties the
                // download folder first.
                ZipFile.ExtractToDirectory(compressedFilePath, folder);
                return true;
            }
            catch (Exception e)
            {
                // Extraction errors are logged and reported as false, so the caller stops and
                // keeps the archive.
                Util.LogError(e);
                return false;
            }
        }

        /// <summary>
        /// All the tasks that need to be executed when installing Cyritia
        /// </summary>
        private void RunInstallationTasks()
        {
            // Applied again so that every step below works against the database named by the
            // current postfix.
            ApplyConnectionString();
            // This license-bound client is used only for the Version fallback just below.
            UpdateClient client = new UpdateClient(null, LicenseKey.Trim());

            string downloadFolder = DownloadFolder;
            // The trailing backslash lets plain string concatenation add file names later. For
            // example, c:\UpdateClientDownloads gives
            // c:\UpdateClientDownloads\InstallationTool\Data\ before Util.AdjustedPathForOs is
            // applied.
            string basicDataFolder = Util.AdjustedPathForOs(Path.Combine(downloadFolder, @"InstallationTool\Data\"));

            // The constructor already filled Version, so the server is asked again only when the
            // field was cleared.
            if (String.IsNullOrEmpty(Version))
                Version = client.GetTargetVersion();

            // An OFF_Id of 0 is mapped back to 1 before any Tool call receives it.
            if (OFF_Id == 0)
                OFF_Id = 1;

            // Downloads run in a fixed order: binaries, address data, database tool, terminology,
            // then database scripts. A failure returns with this flag still set, so the next run
            // deletes the folder and starts every download over.
            if (ActionDownloadFiles)
            {
                LogStatus("Delete old downloads");

                // A folder that cannot be deleted stops the whole run before any download starts.
                if (!RemoveDownloadFolder(DownloadFolder))
                {
                    LogStatus("Error deleting old downloads");
                    return;
                }

                LogStatus("Downloading binaries");
                if (!DownloadFile(Version, UpdateClient.FileTypes.Binaries, downloadFolder))
                {
                    LogStatus("Error downloading binaries");
                    return;
                }
                LogStatus("Binaries downloaded");

                LogStatus("Downloading address data");
                if (!DownloadFile(Version, UpdateClient.FileTypes.BCP, downloadFolder))
                {
                    LogStatus("Error downloading address data");
                    return;
                }
                LogStatus("Address data downloaded");

                LogStatus("Downloading database tool");
                if (!DownloadFile(Version, UpdateClient.FileTypes.DatabaseTool, downloadFolder))
                {
                    LogStatus("Error downloading database tool");
                    return;
                }
                LogStatus("Database tool downloaded");

                LogStatus("Downloading terminology");
                if (!DownloadFile(Version, UpdateClient.FileTypes.Terminology, downloadFolder) )
                {
                    LogStatus("Error downloading terminology");
                    return;
                }
                LogStatus("Terminology downloaded");

                LogStatus("Downloading database scripts");
                if (!DownloadFile(Version, UpdateClient.FileTypes.Database, downloadFolder))
                {
                    LogStatus("Error downloading database scripts");
                    return;
                }
                LogStatus("Database scripts downloaded");

                // The flag is cleared only after all five downloads succeed. A rerun after a later
                // failure then keeps the already extracted files instead of downloading them
                // again.
                ActionDownloadFiles = false;
            }

            if (ActionCreateBackupFolder)
            {
                LogStatus("Creating backup folder");
                // Called with OFF_Id and the configured backup folder; it must report success for
                // the run to continue.
                if (!Tool.CreateBackupFolder(OFF_Id, BackupFolder))
                {
                    LogStatus("Error creating backup folder");
                    return;
                }
                LogStatus("Backup folder created");
                ActionCreateBackupFolder = false;
            }

            if (ActionCreateDatabase)
            {
                LogStatus("Creating database");

                string databaseName;

                // Builds the same name DatabaseName returns, so a postfix of 3 gives cyritia_3 and
                // an empty postfix gives cyritia.
                if (DatabasePostfix.Length > 0)
                {
                    databaseName = $"cyritia_{DatabasePostfix}";
                }
                else
                {
                    databaseName = $"cyritia";
                }

                if (!Tool.CreateDatabase(databaseName))
                {
                    LogStatus("Error creating database");
                    return;
                }
                LogStatus("Database created");
                ActionCreateDatabase = false;
                // Parent may be null. When it is set, its list of database names is refreshed so
                // the new database shows up.
                Parent?.ReloadDatabaseNames();
            }

            if (ActionCreateDatabaseStructure)
            {
                LogStatus("Creating database structure");
                // This folder is filled by the Database case of DownloadFile. With downloads
                // unchecked, it must still hold scripts from an earlier run.
                var createDatabaseFolder = Path.Combine(downloadFolder, @"Database");
                DatabaseCreator creator = new DatabaseCreator(this);
                // The result is a list of error messages; an empty list means every step
                // succeeded.
                var result = creator.CreateDatabaseFromSqlFiles(createDatabaseFolder, creator.AllSteps);
                if (result.Count > 0)
                {
                    // Errors here go through AddLog rather than LogStatus. The AddLog override in
                    // this class forwards only the text to _log.
                    AddLog("Error creating database from SQL");
                    foreach (var err in result)
                    {
                        AddLog(err);
                    }
                    return;
                }
                LogStatus("Cyritia database structure created");
                ActionCreateDatabaseStructure = false;
            }

            if (ActionSetAccessRights)
            {
                // Splitting "A;B" gives two accounts. An empty list or a trailing semicolon yields
                // an empty entry, which is passed on unchanged.
                foreach (string user in TrustedUsers.Split(';'))
                {
                    LogStatus($"Settings access rights to database for user: {user}");
                    // A failure stops at the current account. Later accounts are left untouched
                    // and the flag stays set, so a rerun starts again from the first account.
                    if (!Tool.CreateDatabaseRoleAndAssignexecutionRights(user, "k2"))
                    {
                        LogStatus($"Error settings access rights for user: {user}");
                        return;
                    }

                    // Because of setuid we need the db_owner role to be able to set 
                    // execute permissions. The easiest way to do this is to 
                    // temporarily  SYSTEM to sysadmin.
                    //
                    // Alternatively one could add the roll db_owner for db_AllowAccess on
                    // all stored procedures, but that would not apply to any newly created 
                    // sp. The same goes for functions and similar.
                    if (user == @"NT AUTHORITY\SYSTEM")
                    {
                        // Reached only on an exact, case-sensitive match. An entry such as "nt
                        // authority\system", or one with a leading space, gets only the role
                        // above.
                        LogStatus($"Setting sysadmin access rights for: {user}");
                        if (!Tool.SetSysadmin(user))
                        {
                            LogStatus($"Error setting sysadmin access rights for: {user}");
                            return;
                        }
                    }
                }
                LogStatus($"Access rights for database set");
                ActionSetAccessRights = false;
            }

            if (ActionSetLoginWithoutPasswordUsers)
            {
                // The default holds just the current user name, so by default only that single
                // account is processed.
                foreach(string user in NoPasswordUsers.Split(';')) 
                {
                    LogStatus($"Settings access rights no pwd user: {user}");
                    // No-password accounts go through the same Tool call as trusted users, but
                    // with "k2impersonate" instead of "k2".
                    if (!Tool.CreateDatabaseRoleAndAssignexecutionRights(user, "k2impersonate"))
                    {
                        LogStatus($"Error settings access rights no pwd for user: {user}");
                        return;
                    }
                }
                LogStatus($"Access rights no pwd  set");
                ActionSetLoginWithoutPasswordUsers = false;
            }

            if (ActionLoadTerminology)
            {
                LogStatus("Loading terminology");
                // Receives only the office and DTT ids. The terminology.sql file saved by the
                // download step is not passed in here.
                if (!Tool.LoadTerminology(OFF_Id, DTT_Id))
                {
                    LogStatus("Error loading terminology");
                    return;
                }
                LogStatus("Terminology loaded");
                ActionLoadTerminology = false;
            }

            if (ActionLoadBasicData)
            {
                LogStatus("Loading basic data");
                // ClearTerminology runs right before the import, and its outcome is not checked.
                Tool.ClearTerminology();
                // The selected option's Name is appended as is, for example
                // c:\UpdateClientDownloads\InstallationTool\Data\ followed by that name.
                // SelectedInstallationOption must not be null here. The final argument is true,
                // while the address import passes false.
                if (!Tool.ImportFile(basicDataFolder, basicDataFolder + SelectedInstallationOption.Name, OFF_Id, DTT_Id, true))
                {
                    LogStatus("Error loading basic data ");
                    return;
                }
                LogStatus("Basic data loaded");
                ActionLoadBasicData = false;
            }

            if (ActionCreateAttachmentFolders)
            {
                LogStatus("Creating attachment folders");
                // Both attachment folders are created before the poller is registered for them in
                // the next step.
                if (!Tool.CreateAttachmentFolders(IncomingAttachmentsFolder, AttachmentsStorageFolder))
                {
                    LogStatus("Error creating attachment folders");
                    return;
                }
                LogStatus("Attachment folders created");
                ActionCreateAttachmentFolders = false;
            }

            if (ActionRegisterAttachmentPoller)
            {
                LogStatus("Registering attachment poller");
                // Registers the poller with the office id, both attachment folders and the
                // grouping choice.
                if (!Tool.RegisterAttachmentPoller(OFF_Id, IncomingAttachmentsFolder, AttachmentsStorageFolder, ConnectAttachmentsByFreightBillNumber))
                {
                    LogStatus("Error registering attachment poller");
                    return;
                }
                LogStatus("Attachment poller loaded");
                ActionRegisterAttachmentPoller = false;
            }

            if (ActionUploadProgramFiles)
            {
                LogStatus("Uploading program files to database");
                // Reads the program files from the root of the download folder, where the binaries
                // were unpacked, and files them under the current Version.
                if (!Tool.UploadFiles(OFF_Id, Version, downloadFolder))
                {
                    LogStatus("Error uploading program files to database");
                    return;
                }
                LogStatus("Program files uploaded to database");
                ActionUploadProgramFiles = false;
            }

            if (ActionLoadAddressData)
            {
                LogStatus("Loading address data");
                // BCP.xml must already be in the basic data folder. With the default BCP setting,
                // DownloadFile unpacks it to
                // c:\UpdateClientDownloads\InstallationTool\Data\BCP.xml.
                if (!Tool.ImportFile(basicDataFolder, basicDataFolder + "BCP.xml", OFF_Id, DTT_Id, false))
                {
                    LogStatus("Error loading address data");
                    return;
                }
                LogStatus("Address data loaded");
                ActionLoadAddressData = false;
            }

            if (ActionSetOfficeName)
            {
                LogStatus("Setting office name");
                // Stores OFF_Name for OFF_Id.
                if (!Tool.SetOfficeName(OFF_Id, OFF_Name))
                {
                    LogStatus("Error setting office name");
                    return;
                }
                LogStatus("Office name set");
                ActionSetOfficeName = false;
            }

            if (ActionSetLicenseKey)
            {
                LogStatus("Setting license key");
                // Stores the trimmed license key together with DTT_Id and BackupFolder.
                if (!Tool.EnterSystemTableData(DTT_Id, BackupFolder, LicenseKey.Trim()))
                {
                    LogStatus("Error Setting license key");
                    return;
                }
                LogStatus("License key set");
                ActionSetLicenseKey = false;
            }

            if (ActionSetSystemSettings)
            {
                LogStatus("Setting system data");
                // Seven values go to one call: the host names and ports filled in by the
                // constructor or the user, the update server, and the DownloadFolder property.
                if (!Tool.SetSystemServers(FileServer, FileServerPort, MessageServer, MessageServerPort, MessageProxy, UpdateServer, DownloadFolder))
                {
                    LogStatus("Error setting system servers");
                    return;
                }
                LogStatus("Setting system data");
                ActionSetSystemSettings = false;
            }

            if (ActionSetVersion)
            {
                LogStatus("Setting version");
                // The office version is written late in the run, after every data and settings
                // step before it has succeeded.
                if (!Tool.SetOfficeVersion(OFF_Id, Version))
                {
                    LogStatus("Error setting office version");
                    return;
                }
                LogStatus("Version set");
                ActionSetVersion = false;
            }

            if (ActionCreateDemoData)
            {
                LogStatus("Create demo data");
                // Demo data is created last and only when explicitly selected. It reads files from
                // the download folder.
                if (!Tool.CreateDemoData(OFF_Id, downloadFolder))
                {
                    LogStatus("Error creating demo data");
                    return;
                }
                LogStatus("Demo data created");
                ActionCreateDemoData = false;
            }

            // Logged only when every selected step succeeded, because each failure returns
            // earlier.
            LogStatus("DONE");
        }

        /// <summary>
        /// Deletes the whole download folder and reports success or failure; a missing folder
        /// counts as success.
        /// </summary>
        private bool RemoveDownloadFolder(string folder)
        {
            try
            {
                // A missing folder counts as already removed, so a first run on a machine works
                // without errors.
                if (!Directory.Exists(folder))
                    return true;

                LogStatus($"Removing existing download folder: {folder}");
                // The delete is recursive, removing every file and subfolder under the download
                // folder.
                Directory.Delete(folder, true);
                LogStatus($"Folder removed");

                return true;
            }
            catch (Exception e)
            {
                // The full exception text, including its stack trace, goes to the status log
                // before false stops the run.
                LogStatus($"{e.ToString()}");
                return false;
            }
        }

        /// <summary>
        /// Runs Tool.UpdateDatabaseStructure on a pool thread with the current ConnectionString and
        /// the snapshot path, blocks the caller until that task ends, then returns the result
        /// Tool.DacPacTool recorded.
        /// </summary>
        public bool UpdateDatabaseStructure(string snapShotPath)
        {
            Task task = Task.Run(() => {
                Tool.UpdateDatabaseStructure(ConnectionString, snapShotPath);
            }
                );

            // The loop keeps the calling thread blocked, yielding and sleeping 10 ms per pass
            // until the task completes.
            while (!task.IsCompleted)
            {
                Thread.Yield();
                Thread.Sleep(10);
            }

            // The outcome is read from Tool.DacPacTool after the task has finished, not from the
            // task itself.
            return Tool.DacPacTool.UpdateDatabaseStructureResult;
        }

        /// <summary>
        /// Created lazily by FilteredInstallationOptions and kept for later reads.
        /// </summary>
        ListCollectionViewSafe<XmlDataImportOptions> _filteredInstallationOptions;

        public ListCollectionViewSafe<XmlDataImportOptions> FilteredInstallationOptions
        {
            get
            {
                if (_filteredInstallationOptions == null)
                {
                    // Built on first read from Parent's factory over the base InstallationOptions,
                    // then reused on every later read.
                    _filteredInstallationOptions = new ListCollectionViewSafe<XmlDataImportOptions>(Parent.ObservableCollectionExFactory, InstallationOptions);
                    // The filter hides every option that does not create a database, which matches
                    // the constructor's default choice.
                    _filteredInstallationOptions.Filter = IncludeInstallationOption;
                }

                return _filteredInstallationOptions;
            }
        }

        private bool IncludeInstallationOption(object o)
        {
            // Any item that is not an XmlDataImportOptions is excluded from the list.
            var i = o as XmlDataImportOptions;
            if (i == null)
            {
                return false;
            }

            return i.CreateDatabase;
        }

        /// <summary>
        /// Declared with new, so it replaces the inherited AddLog only for calls made through this
        /// type. It forwards the text alone; error and errorMessage are not passed on.
        /// </summary>
        public new void AddLog(string text, bool error = false, string errorMessage = null)
        {
            _log.AddLog(text);
        }
    }
}
