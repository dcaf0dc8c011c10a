/*
 * Drives the logon dialog that collects a SQL Server name, an authentication mode and credentials.
 * The constructor restores the last server, mode and user name from user settings. Where they are
 * missing, it falls back to this machine's name and the first mode. Connect points CallerBase's
 * global connection string at the master database, lists the databases through InstallTool, and on
 * success saves the choices and sets DialogResult. The database names it gathered remain available
 * in DatabaseNames.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Common.Cursor;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Update.Installation;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Cyritia.Main.Update.InstallationTool
{
    public class LogonWindowViewModel : ViewModelBase
    {
        private readonly IMessageboxDialogService _messageboxDialogService;
        private readonly IUserClientSettings _userClientSettings;
        public LogonWindowViewModel(IMessageboxDialogService messageboxDialogService, IUserClientSettings userClientSettings, IObservableCollectionExFactory observableCollectionExFactory)
        {
            // Connect casts these Ids straight to CallerBase.SecurityModes, so they must stay in
            // step with that enum.
            SecurityOptions = observableCollectionExFactory.Create(new List<ComboBoxItem>()
            {
                new ComboBoxItem() {Id = 1, Name = "Windows Authentication"},
                new ComboBoxItem() {Id = 2, Name = "Active Directory - Integrated"},
                new ComboBoxItem() {Id = 3, Name = "SQL Server Authentication"},
            });
            _messageboxDialogService = messageboxDialogService;
            _userClientSettings = userClientSettings;
            var server = _userClientSettings.GetSetting("LastServer") as string;
            if (!String.IsNullOrEmpty(server))
            {
                Server = server;
            }
            else
            {
                Server = Environment.MachineName;
            }

            var lastMode = Util.IntegerOrNull(_userClientSettings.GetSetting("SecurityMode"));
            // If the stored mode matches no option Id, the selection stays null and the first
            // option is chosen below.
            foreach (var o in SecurityOptions)
            {
                if (o.Id == lastMode)
                {
                    SelectedSecurityOption = o;
                }
            }

            if (SelectedSecurityOption == null)
            {
                SelectedSecurityOption = SecurityOptions[0];
            }

            // Only a non-empty stored user name replaces the current one. The password is never
            // restored.
            var username = _userClientSettings.GetSetting("UserName") as string;
            if (!String.IsNullOrEmpty(username))
            {
                Username = username;
            }
        }

        public List<string> DatabaseNames
        {
            get
            {
                return _databaseNames;
            }
        }

        readonly List<string> _databaseNames = new List<string>();

        public ObservableCollectionEx<ComboBoxItem> SecurityOptions { get; set; }

        ComboBoxItem _selectedSecurityOption;
        public ComboBoxItem SelectedSecurityOption
        {
            get
            {
                return _selectedSecurityOption;
            }
            set
            {
                if (_selectedSecurityOption != value)
                {
                    _selectedSecurityOption = value;
                    OnPropertyChanged("SelectedSecurityOption");
                    // UsernamePasswordEnabled is derived from the selection, so its change is
                    // raised too.
                    OnPropertyChanged("UsernamePasswordEnabled");
                }
            }
        }
        public bool UsernamePasswordEnabled
        {
            get
            {
                // Only SQL Server Authentication (Id 3) enables the user name and password fields.
                // A null selection gives false.
                return SelectedSecurityOption?.Id == 3;
            }
        }

        string _server;
        public string Server
        {
            get
            {
                return _server;
            }
            set
            {
                if (_server != value)
                {
                    _server = value;
                    OnPropertyChanged("Server");
                }
            }
        }

        string _username;
        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                if (_username != value)
                {
                    _username = value;
                    OnPropertyChanged("Username");
                }
            }
        }

        string _password;
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                if (_password != value)
                {
                    _password = value;
                    OnPropertyChanged("Password");
                }
            }
        }
        ICommand _connectCommand;
        public ICommand ConnectCommand
        {
            get
            {
                if (_connectCommand == null)
                {
                    _connectCommand = new RelayCommand(param => Connect(param), param => CanConnect);
                }
                return _connectCommand;
            }
        }
        public void Connect(object param)
        {
            try
            {
                CurrentCursor = Cursors.Wait;
                // Connecting to master lets the database list be read before any database is
                // chosen. This also replaces the process-wide connection string.
                CallerBase.ManualConnectionStringGlobal = CallerBase.CreateConnectionString(Server, "master", Username, Password, (CallerBase.SecurityModes)SelectedSecurityOption.Id);
                var tool = new InstallTool();
                var ex = "";
                // Cleared first so a retry does not keep names from an earlier attempt.
                DatabaseNames.Clear();
                DatabaseNames.AddRange(tool.GetDatabases());
                // An empty database list counts as a failed connection. Nothing is stored and
                // DialogResult is not set.
                if (DatabaseNames.Count == 0)
                {
                    CurrentCursor = Cursors.Arrow;
                    _messageboxDialogService.Show("Error connecting: " + ex);
                    return;
                }
                // These settings are stored only after databases were found. The password is not
                // stored among them.
                _userClientSettings.StoreSetting("LastServer", Server);
                _userClientSettings.StoreSetting("SecurityMode", SelectedSecurityOption?.Id.ToString());
                _userClientSettings.StoreSetting("UserName", Username);
                // Setting DialogResult to true marks a successful logon. None of the failure paths
                // set it.
                DialogResult = true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged without a message box, and DialogResult stays unset.
                Util.LogError(ex);
            }
            finally
            {
                CurrentCursor = Cursors.Arrow;
            }
        }
        public bool CanConnect
        {
            get
            {
                // The command is always enabled; the input is checked only by trying to connect.
                return true;
            }
        }
    }
}
