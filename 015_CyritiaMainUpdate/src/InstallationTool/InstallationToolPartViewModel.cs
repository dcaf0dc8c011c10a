/*
 * Shared base for the installation tool's tabs. Each tab supplies its own connection string, and
 * ApplyConnectionString copies it into CallerBase's process-wide setting. Whichever tab applied
 * last therefore decides which database later calls use. The constructor loads installation
 * options from Options.xml in the data folder, or from the options text passed in, and then
 * appends an entry for every XML file found under that folder. A lazily created InstallTool
 * forwards its status events to the log, and cursor changes go through the parent window model.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Common.Cursor;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Update.Installation;
using Cyritia.Main.Update.Installation.InstallPrograms;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Xml;

namespace Cyritia.Main.Update.InstallationTool
{
    public abstract class InstallationToolPartViewModel : ViewModelBase
    {
        public abstract string ConnectionString
        {
            get;
        }

        public MainWindowViewModel Parent
        {
            get; set;
        }

        protected readonly ILog _log;

        string _options;

        public InstallationToolPartViewModel(string options, ILog log, MainWindowViewModel parent)
        {
            _log = log;
            _options = options;
            Parent = parent;
            // Runs inside the base constructor, after Parent and _options are set and before any
            // derived constructor body runs.
            InstallationOptions = GetInstallationOptions();
        }

        protected string GetConnectionString(string databaseName)
        {
            return Parent.GetConnectionString(databaseName);
        }

        protected void ApplyConnectionString()
        {
            // ConnectionString is abstract, so this reads the derived tab's getter. The target
            // setting is shared by every tab.
            CallerBase.ManualConnectionStringGlobal = ConnectionString;
        }

        /// <summary>
        /// Fixed choices exposed through Terminologies. The Id is the value a selection carries.
        /// </summary>
        List<ComboBoxItem> _terminologies = new List<ComboBoxItem>() {
            new ComboBoxItem() {Id = 1, Name = "Swedish"},
            new ComboBoxItem() {Id = 2, Name = "English"},
            new ComboBoxItem() {Id = 3, Name = "Finish"},
            new ComboBoxItem() {Id = 4, Name = "Estonian"},
            new ComboBoxItem() {Id = 5, Name = "Norwegian"},
            new ComboBoxItem() {Id = 6, Name = "Danish"},
        };

        protected string BasePath
        {
            get
            {
                // Prefers a Data folder under the current directory. Otherwise it falls back to a
                // path two levels up, relative to the working directory; that fallback is returned
                // without an existence check.
                var basePath = Util.GetCurrentDirectory() + @"\Data\";
                if (Directory.Exists(basePath))
                {
                    return basePath;
                }
                return @"..\..\Data\";
            }
        }

        protected ObservableCollectionEx<XmlDataImportOptions> GetInstallationOptions()
        {
            var retVal = Parent.ObservableCollectionExFactory.Create<XmlDataImportOptions>();

            try
            {
                var path = Path.Combine(BasePath, "Options.xml");
                var content = "";
                // An Options.xml file on disk takes precedence over the options text given to the
                // constructor.
                if (File.Exists(path))
                {
                    content = File.ReadAllText(path);
                }
                else
                {
                    content = _options;
                }

                // With no content, an empty list is returned and the scan for XML files below is
                // skipped as well.
                if (string.IsNullOrEmpty(content))
                {
                    return retVal;
                }

                var parser = new XmlDocument();
                // With no resolver, the parser does not fetch external resources such as DTDs
                // while loading.
                parser.XmlResolver = null;
                parser.LoadXml(content);
                // Each child element of the root files element becomes one option, whatever its
                // own name. ParseOption reads only that element's children.
                var files = parser.SelectNodes("/files/*");
                foreach (XmlNode file in files)
                {
                    retVal.Add(ParseOption(file));
                }
                // Every .xml file under BasePath, including subfolders, becomes an extra option
                // named by its path relative to BasePath, and Options.xml is one of them. Example:
                // C:\app\Data\sub\a.xml becomes sub\a.xml.
                foreach (var f in Directory.GetFiles(BasePath, "*.xml", SearchOption.AllDirectories))
                {
                    retVal.Add(new XmlDataImportOptions() { Name = f.Replace(BasePath, "") });
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Child element names are matched case-insensitively, and unknown names are ignored.
        /// CreateDatabase goes through bool.Parse, so any text other than true or false (in any
        /// case) throws, and the caller's catch ends loading.
        /// </summary>
        XmlDataImportOptions ParseOption(XmlNode n)
        {
            var retVal = new XmlDataImportOptions();
            foreach (XmlNode child in n.ChildNodes)
            {
                switch (child.Name.ToUpper())
                {
                    case "NAME":
                        retVal.Name = child.InnerText;
                        break;
                    case "DESCRIPTION":
                        retVal.Description = child.InnerText;
                        break;
                    case "CREATEDATABASE":
                        retVal.CreateDatabase = bool.Parse(child.InnerText);
                        break;
                    case "DATABASEPREFIX":
                        retVal.DatabasePrefix = child.InnerText;
                        break;
                }
            }
            return retVal;
        }

        public void LogStatus(string str)
        {
            _log.AddLog(str);
        }

        protected InstallTool Tool
        {
            get
            {
                // Created on first use and then kept, so the status handler is subscribed only
                // once.
                if (_tool == null)
                {
                    _tool = new InstallTool();
                    _tool.NewStatus += _tool_NewStatus;
                }
                return _tool;
            }
        }

        void _tool_NewStatus(object sender, NewStatusEventArgs e)
        {
            _log.AddLog(e.Text);
        }

        public ObservableCollectionEx<ComboBoxItem> Databases
        {
            get
            {
                // Returns null when there is no parent. Otherwise it returns the main window's
                // list, so all tabs share the same database names.
                return Parent?.DatabaseNames;
            }
        }

        InstallTool _tool;

        /// <summary>
        /// Returns true for a null or empty name, and case-insensitively for each name in the fixed
        /// list below. ServerSoftwareInstallationViewModel maps a true result to an empty
        /// InstanceName.
        /// </summary>
        protected bool IsLegacyInstanceInstalledAsDefaultOrDefaultInstance(string instanceName)
        {
            if (string.IsNullOrEmpty(instanceName))
            {
                return true;
            }
            switch (instanceName.ToLower())
            {
                case "net":
                case "2serve":
                case "adbud":
                case "alv":
                case "asa":
                case "best":
                case "budab":
                case "cit":
                case "dbc":
                case "ebx":
                case "euro":
                case "fill":
                case "gft":
                case "gvl":
                case "hh":
                case "jdt":
                case "lansio":
                case "mlm":
                case "nex":
                case "nordana":
                case "norsjo":
                case "plus":
                case "ratt":
                case "ryss":
                case "skubb":
                case "smf":
                case "spee":
                case "ssbt":
                case "swedetrans":
                case "tava":
                case "tb":
                case "upk":
                case "xpress":
                    return true;
                default:
                    return false;
            }
        }

        public List<ComboBoxItem> Terminologies
        {
            get
            {
                return _terminologies;
            }
            set
            {
                if (_terminologies != value)
                {
                    _terminologies = value;
                    OnPropertyChanged("Terminologies");
                }
            }
        }

        ObservableCollectionEx<XmlDataImportOptions> _installationOptions;
        public ObservableCollectionEx<XmlDataImportOptions> InstallationOptions
        {
            get
            {
                return _installationOptions;
            }
            set
            {
                if (_installationOptions != value)
                {
                    _installationOptions = value;
                    OnPropertyChanged("InstallationOptions");
                }
            }
        }

        protected void SetCurrentCursor(Cursors cursor)
        {
            // Without a parent, the cursor change is skipped.
            if (Parent != null)
            {
                Parent.CurrentCursor = cursor;
            }
        }
    }
}
