/*
 * Backs a tab that exports one table of the chosen database to an XML file, and registers a
 * comma-separated list of Windows event log sources. Choosing a database points the process-wide
 * connection string at it and refills the table list from the server proxy. Choosing a table
 * enables the export command. Export builds a SELECT that tags each row with the table name,
 * passes it to Export.ExportSQL, then asks for a save path and writes the result as UTF-16. The
 * event-source command creates each listed source that does not yet exist.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.Cursor;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Update.XMLImport;
using Cyritia.Main.Utility;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Input;

namespace Cyritia.Main.Update.InstallationTool
{
    public class ExportDataViewModel : InstallationToolPartViewModel
    {
        private readonly IMessageboxDialogService _messageboxDialogService;
        private readonly IDialogHandler _dialogHandler;
        public ExportDataViewModel(MainWindowViewModel parent, string options, IMessageboxDialogService messageboxDialogService, IDialogHandler dialogHandler, ILog log) : base(options, log, parent)
        {
            _messageboxDialogService = messageboxDialogService;
            _dialogHandler = dialogHandler;
            // The table collection is created once here. LoadTables then clears and refills this
            // same instance rather than replacing it.
            _tables = Parent.ObservableCollectionExFactory.Create<string>();
        }
        public override string ConnectionString
        {
            get
            {
                // Built by the main window from the logon server and credentials for the current
                // DatabaseName. While the name is null, the database part of the string is empty.
                return GetConnectionString(DatabaseName);
            }
        }
        string _databaseName;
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
                    // The global connection string moves to the new database before the table list
                    // is read again.
                    ApplyConnectionString();
                    LoadTables();
                }
            }
        }
        ObservableCollectionEx<string> _tables;
        public ObservableCollectionEx<string> Tables
        {
            get
            {
                return _tables;
            }
            set
            {
                if (_tables != value)
                {
                    _tables = value;
                    OnPropertyChanged("Tables");
                }
            }
        }
        string _selectedTable;
        public string SelectedTable
        {
            get
            {
                return _selectedTable;
            }
            set
            {
                if (_selectedTable != value)
                {
                    _selectedTable = value;
                    OnPropertyChanged("SelectedTable");
                }
            }
        }
        void LoadTables()
        {
            // Cleared in place so bindings to Tables keep the same collection. A previously chosen
            // SelectedTable is not reset here.
            _tables.Clear();
            var tables = ServerProxyFactory.CreateDatabaseToolsObject().GetTables();
            foreach (var t in tables)
            {
                _tables.Add(t);
            }
        }
        ICommand _exportCommand;
        public ICommand ExportCommand
        {
            get
            {
                if (_exportCommand == null)
                {
                    // The can-execute part reads CanExport, so the command is enabled only while a
                    // table is selected.
                    _exportCommand = new RelayCommand(param => Export(param), param => CanExport);
                }
                return _exportCommand;
            }
        }
        public void Export(object param)
        {
            try
            {
                SetCurrentCursor(Cursors.Wait);
                // Reapplied because other tabs also write the shared global connection string, as
                // ServerSoftwareInstallationViewModel does.
                ApplyConnectionString();
                var export = new Export();
                // The table name is doubled-quoted as a string literal and bracket-quoted as an
                // identifier. Example: dbo.Order's gives SELECT 'dbo.Order''s' AS TableName, *
                // FROM [dbo].[Order's].
                var sql = "SELECT '" + (SelectedTable ?? "").Replace("'", "''") + "' AS TableName, * FROM " + QuoteTableName(SelectedTable);
                var result = export.ExportSQL(sql);

                // A null result shows a failure message and returns before any file dialog opens.
                if (result == null)
                {
                    _messageboxDialogService.Show("Export failed");
                    return;
                }

                // The dialog suggests <table>.xml as the file name. A null or empty path skips
                // both the write and the success message.
                var path = _dialogHandler.SaveFileDialog(SelectedTable + ".xml", "XML Files (*.xml)|.xml");
                if (!String.IsNullOrEmpty(path))
                {
                    File.WriteAllText(path, result, Encoding.Unicode);
                    _messageboxDialogService.Show("Export OK");
                }
            }
            catch (Exception ex)
            {
                // Errors here, including failures to write the file, are logged only; no message
                // box is shown for them.
                Util.LogError(ex);
            }
            finally
            {
                // The arrow cursor is restored on every path out of the method, including the
                // early return above.
                SetCurrentCursor(Cursors.Arrow);
            }
        }
        /// <summary>
        /// Splits the name on dots and wraps each part in brackets, after trimming brackets at its
        /// ends and doubling any inner closing bracket. Example: [dbo].a]b gives [dbo].[a]]b]. A
        /// null or empty name gives [].
        /// </summary>
        static string QuoteTableName(string tableName)
        {
            var parts = (tableName ?? "").Split('.');
            for (var i = 0; i < parts.Length; i++)
            {
                parts[i] = "[" + parts[i].Trim('[', ']').Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }
        public bool CanExport
        {
            get
            {
                return !string.IsNullOrEmpty(SelectedTable);
            }
        }

        /// <summary>
        /// Default value the event-source command works through. The user can edit it through
        /// EventSources.
        /// </summary>
        string _eventSources = "Cyritia.Main.FileStorage.Retriever.Host,Cyritia.Main.FileStorage.PollerService,Cyritia.Main.ResourceCreditingCalculator.Server,Cyritia.Main.OrderExport,Cyritia.Main.Update.Satellite,Cyritia.Main.Update.Service,Cyritia.Main.Message.Server,Cyritia.Main.CustomerImport,Cyritia.Main.ExternalMessaging.Server.Service,Cyritia.Main.MDC.Server,Cyritia.Main.Map.Client,Cyritia.Main.Client,K2InstallationTool,Cyritia.Main.InstallationTool,Fleet101";
        public string EventSources
        {
            get
            {
                return _eventSources;
            }
            set
            {
                if (_eventSources != value)
                {
                    _eventSources = value;
                    OnPropertyChanged("EventSources");
                }
            }
        }
        ICommand _setEventSourcesCommand;
        public ICommand SetEventSourcesCommand
        {
            get
            {
                if (_setEventSourcesCommand == null)
                {
                    _setEventSourcesCommand = new RelayCommand(param => SetEventSources(param), param => CanSetEventSources);
                }
                return _setEventSourcesCommand;
            }
        }
        public void SetEventSources(object param)
        {
            // The list is split on commas only and the entries are not trimmed, so spaces around
            // commas become part of the source names.
            var sources = EventSources.Split(new char[] { ',' });
            foreach (var source in sources)
            {
                if (!EventLog.SourceExists(source))
                {
                    // An empty log name makes EventLog register the source under the Application
                    // log. Creating a source needs administrative rights, and a failure here is
                    // not caught in this method.
                    EventLog.CreateEventSource(source, "");
                }
            }
        }
        public bool CanSetEventSources
        {
            get
            {
                // The command is enabled while the list holds any text.
                return !string.IsNullOrEmpty(EventSources);
            }
        }
    }
}
