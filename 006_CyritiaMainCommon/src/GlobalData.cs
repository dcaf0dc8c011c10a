/*
 * Holds process-wide client state as static members: the logged-on user, office and terminology
 * lists, server endpoints, the message server connection, text lookup and file storage access.
 * Office/terminology data and system endpoint data are each fetched from the server on the first
 * read of any property that needs them, under one shared lock, and each load then recomputes the
 * default office and terminology ids. Text lookup works in one of two modes: a single loaded
 * terminology, or, once a TerminologySelector is assigned, a dictionary of terminologies keyed by
 * terminology id and switched by the selector. The message connection and the file storage wrapper
 * are also built lazily and kept in static fields.
 */
using AsyncAwaitBestPractices;
using Cyritia.Main.Message.Server.Library;
using System;
using System.Collections.Concurrent;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Utility.Terminology;
using System.Collections.Generic;

using System.Linq;
using Cyritia.Main.Model;

namespace Cyritia.Main.Common
{
    public class GlobalData
    {
        #region Variables
        /// <summary>
        /// Object responsible for handling mail orders and clients
        /// </summary>
        public static InternetOrderChecker InternetOrderChecker { get; } = new InternetOrderChecker();

        /// <summary>
        /// Shared by the Exchange getter, which asks it for the message server connection.
        /// </summary>
        public static Cyritia.Main.Common.MessageClient.ConnectionHandler ConnectionHandler { get; } = new Cyritia.Main.Common.MessageClient.ConnectionHandler();


        //-----

        /// <summary>
        /// Connection for the message exchange system <see cref="IMessageServiceV2"/>
        /// </summary>
        public static IMessageServiceV2 Exchange
        {
            get
            {
                // The connection is built on first access only; reading Offices and MessageServer
                // here triggers the office/terminology load and the system data load if they have
                // not run yet. If there are no offices the loop never runs, null is returned and
                // the next access tries again.
                if (_exchange == null)
                {
                    // For each office a connection is requested with the same server and port and
                    // a RefreshData subscription is registered under that office's guid, so
                    // refresh messages for every office reach IncomingRefreshData; _exchange ends
                    // up holding the connection from the last office.
                    foreach (OfficeData od in Offices)
                    {
                        int OFF_Id = od.OFF_Id;

                        string guid = Cache.Offices.GetSingle(OFF_Id).OFF_Guid.ToString();
                        // Establish the server connectionobject
                        _exchange = ConnectionHandler.GetConnection(MessageServer, MessageServerPort);
                        //now that we have opened the server connection we can listen to notifications
                        _exchange.Subscribe(guid, MessageType.RefreshData, IncomingRefreshData, InternetOrderChecker);
                    }

                }
                return _exchange;
            }
        }
        #endregion

        #region Static Utility methods
        /// <summary>
        /// Handles incoming messages. 
        /// </summary>
        /// <param name="models">A list of all incoming messages. Should only ever contain one model of type RefreshDataMessage</param>
        public static void IncomingRefreshData(List<ModelBase> models)
        {
            // Models of any other type are skipped, so an empty or unrelated list changes nothing.
            foreach (ModelBase model in models)
            {
                if (model is RefreshDataMessage rdm)
                {
                    // Each refresh message makes the local cache reload, which is how changes
                    // announced by the message server reach this client.
                    Cache.RefreshAndReloadCacheLocally(rdm);
                }
            }
        }

        public static DynamicTerminology Terminology
        {
            // In selector mode the selector's current id must already have been added by
            // SetTerminology, since the Dictionary indexer throws KeyNotFoundException for a
            // missing key. Without a selector this is the single terminology, which is null until
            // SetTerminology has loaded one.
            get
            {
                if (TerminologySelector != null)
                {
                    return _dynamicTerminologies[TerminologySelector.CurrentDTT_Id];
                }
                return _dynamicTerminology;
            }
        }

        /// <summary>
        /// Passed to every DynamicTerminology built in this class, in both lookup modes and for
        /// alternative terminologies.
        /// </summary>
        static readonly ITerminologyLoader _dynamicTerminologyDataSource = new TerminologyLoader();
        static readonly Cyritia.Main.ServerProxy.Interfaces.Settings.ICustomerImportSetting _customerImportSettingDataSource
            = ServerProxy.ServerProxyFactory.CreateSettingsCustomerImportSettingObject();
        static readonly Cyritia.Main.ServerProxy.Interfaces.Settings.IMobileDataSetting _mobileDataSettingDataSource
            = ServerProxy.ServerProxyFactory.CreateSettingsMobileDataSettingObject();
        static readonly Cyritia.Main.ServerProxy.Interfaces.IConnectionStringOfficeAndTerminologyDataDB _connectionStringOfficeAndTerminologyDataDBDataSource
            = ServerProxy.ServerProxyFactory.CreateConnectionStringOfficeAndTerminologyDataDBObject();
        static readonly Cyritia.Main.ServerProxy.Interfaces.Settings.ISystemSettings _systemSettingsDataSource
            = ServerProxy.ServerProxyFactory.CreateSettingsSystemSettingsObject();
        static readonly Cyritia.Main.ServerProxy.Interfaces.IRoutingAttributes _routingAttributesDataSource
            = ServerProxy.ServerProxyFactory.CreateRoutingAttributesObject();

        public static Cyritia.Main.Common.MessageBox.IMessageboxDialogService MessageBox = null;

        /// <summary>
        /// Active terminology in single mode; also read by GetCaption for its office id.
        /// </summary>
        public static DynamicTerminology _dynamicTerminology;
        /// <summary>
        /// Assigning a selector switches SetTerminology and the Terminology getter from the single
        /// _dynamicTerminology to the _dynamicTerminologies dictionary.
        /// </summary>
        public static ITerminologySelector TerminologySelector { get; set; }
        /// <summary>
        /// Readonly and refilled in place by LoadOfficeAndTerminologyData, so references obtained
        /// through Offices stay the same object after a load.
        /// </summary>
        static readonly OfficeDataList _offices = new OfficeDataList();
        /// <summary>
        /// Set by LoadSystemData from the first installation row; SetDefaultOfficeAndTerminology
        /// uses it to override the default office and terminology.
        /// </summary>
        static SimpleBinaryProgramInstallationData _binaryProgramInstallation = null;
        /// <summary>
        /// Keyed by terminology id only; a cached entry keeps the office id it was first built
        /// with.
        /// </summary>
        public static Dictionary<int, DynamicTerminology> _dynamicTerminologies = new Dictionary<int, DynamicTerminology>();
        static IMessageServiceV2 _exchange;

        /// <summary>
        /// Handles <see cref="OfficeData"/>
        /// </summary>
        public static OfficeDataList Offices
        {
            get
            {
                // The first read fetches offices and terminologies from the server and blocks
                // until that finishes.
                VerifyOfficeAndTerminologyDataLoaded();
                return _offices;
            }
        }

        public static int USR_Id { get; set; }
        public static System.Guid USR_Guid { get; set; }
        public static string USR_UserId { get; set; }
        public static string USR_Password { get; set; }
        public static int EMP_OFF_Id { get; set; }
        public static int EMP_Id { get; set; }
        public static string EMP_FirstName { get; set; }
        public static string EMP_LastName { get; set; }
        public static int WSE_Id { get; set; }

        /// <summary>
        /// Dynamic name to be used as application title
        /// </summary>
        public static string StartupForm;

        /// <summary>
        /// Separate lock objects so the two lazily created test dictionaries do not wait on each
        /// other.
        /// </summary>
        static readonly object _testMailsSendLockObject = new object();
        static readonly object _testHttpSendLockObject = new object();

        /// <summary>
        /// A list of emails that have been sent within the test environment. Is used to guarantee nothing is accidentally sent in the real environment.
        /// </summary>
        static ConcurrentDictionary<string, int> _testMailsSent;
        public static ConcurrentDictionary<string, int> TestMailsSent
        {
            get
            {
                // The lock makes sure only one dictionary is created when several threads read
                // this first; the field is never reset here, so returning it after leaving the
                // lock is consistent.
                lock (_testMailsSendLockObject)
                {
                    if (_testMailsSent == null)
                    {
                        _testMailsSent = new ConcurrentDictionary<string, int>();
                    }
                }
                return _testMailsSent;
            }
        }
        public static bool IsInTestMailMode { get; set; } = false;
        /// <summary>
        /// A list of http requests that have been sent within the test environment. Is used to guarantee nothing is accidentally sent in the real environment.
        /// </summary>
        static ConcurrentDictionary<string, int> _testHttpSent;
        public static ConcurrentDictionary<string, int> TestHttpSent
        {
            get
            {
                // Same lazy creation under its own lock as TestMailsSent.
                lock (_testHttpSendLockObject)
                {
                    if (_testHttpSent == null)
                    {
                        _testHttpSent = new ConcurrentDictionary<string, int>();
                    }
                }
                return _testHttpSent;
            }
        }
        #endregion

        /// <summary>
        /// Initialize the global data, essentially placing the client into a default environment.
        /// Will initialize the default terminology text.
        /// </summary>
        public static void Initialize()
        {
            // Set default terminology
            SetDefaultTerminology();
        }
        public static void MessageServerDisconnect()
        {
            // Checking the field rather than the property keeps the Exchange getter from opening a
            // new connection just to close it when none exists.
            if (_exchange != null)
            {
                Exchange.DisconnectAsync(disposeConnection: true);
            }
        }
        public static bool SetTerminology(int OFF_Id, int DTT_Id, bool logonOnly = false, bool forceReload = false)
        {
            // Zero means no terminology, so nothing is loaded and false is returned.
            if (DTT_Id == 0)
            {
                return false;
            }
            if (TerminologySelector == null)
            {
                // In single mode, asking again for the already loaded id is a no-op returning
                // false unless forceReload is set.
                if (_dynamicTerminology != null && DTT_Id == _dynamicTerminology.DTT_Id && !forceReload)
                {
                    return false;
                }

                // A new object replaces the old one, and loading blocks until the texts are
                // available.
                _dynamicTerminology = new DynamicTerminology(OFF_Id, DTT_Id, _dynamicTerminologyDataSource);
                _dynamicTerminology.LoadTerminologyAndWait();


            }
            else
            {
                // The selector is switched before loading, so the Terminology getter points at
                // this id from here on.
                TerminologySelector.CurrentDTT_Id = DTT_Id;
                // A terminology is built only for an unseen id or on forceReload;
                // LoadTerminologyAndWait below is called in both cases, also for an entry already
                // cached.
                if (!_dynamicTerminologies.ContainsKey(DTT_Id) || forceReload)
                {
                    DynamicTerminology terminology = new DynamicTerminology(OFF_Id, DTT_Id, _dynamicTerminologyDataSource);
                    _dynamicTerminologies[DTT_Id] = terminology;
                }
                _dynamicTerminologies[DTT_Id].LoadTerminologyAndWait();
            }
            return true;
        }
        public static bool SetDefaultTerminology()
        {
            // Reading OFF_Id_Default loads office and terminology data from the server if it has
            // not been loaded yet.
            int OFF_Id = OFF_Id_Default;
            int DTT_Id = DTT_Id_Default;

            // When the server supplies no terminologies the default id stays 0 and no terminology
            // is set.
            if (DTT_Id == 0)
            {
                return false;
            }
            else
            {
                return SetTerminology(OFF_Id, DTT_Id);
            }
        }

        public static string GetTerminology(string Tag, params string[] Params)
        {
            // Without a loaded terminology the tag itself is the text, with any parameters
            // appended. For example GetTerminology("X", "a", "b") returns "X a,b" and
            // GetTerminology("X") returns "X".
            if (Terminology == null)
            {
                if (Params.Length == 0)
                {
                    return Tag;
                }
                else
                {
                    return Tag + " " + string.Join(",", Params);
                }
            }

            if (Params.Length == 0)
            {
                return Terminology.GetValue(Tag);
            }
            else
            {
                return Terminology.GetValueWithParam(Tag, Params);
            }
        }
        static readonly Dictionary<string, DynamicTerminology> _alternativeTerminologies = new Dictionary<string, DynamicTerminology>();
        public static string GetAlternativeTerminology(int OFF_Id, int DTT_Id, string tag)
        {
            try
            {
                // Entries are cached under the key built from both ids, so each office and
                // terminology pair is loaded once per process.
                var key = Util.GetKeyFromId(OFF_Id, DTT_Id);
                if (!_alternativeTerminologies.ContainsKey(key))
                {
                    var terminology = new DynamicTerminology(OFF_Id, DTT_Id, _dynamicTerminologyDataSource);
                    terminology.LoadTerminology();
                    _alternativeTerminologies[key] = terminology;
                }
                return _alternativeTerminologies[key].GetValue(tag);
            }
            catch (Exception exception)
            {
                // Any failure, whether building the key, loading or looking up, is logged and the
                // tag is returned as the text.
                Util.LogError(exception);
                return tag;
            }
        }
        public static string GetCompoundTerminology(string Tag, params string[] Params)
        {
            // Unlike GetTerminology, the fallback always adds a space, so with no parameters
            // GetCompoundTerminology("X") returns "X " with a trailing space.
            if (Terminology == null)
            {
                return Tag + " " + string.Join(",", Params);
            }
            else
            {
                return Terminology.GetValueWithParam(Tag, Params);
            }
        }
        public enum CommonTerminology
        {
            cmdSearch,
            cmdOk,
            cmdCancel,
            cmdDelete,
            mnuFile,
            mnuFileDelete,
            mnuFileSave,
            mnuFileUndo,
            mnuFileClose,
            mnuShow,
            tbbSave,
            tbbUndo,
            tbbDelete,
            tabGeneral,
            fraInfo,
            tabSearchResult,
            lvhName,
            cboAny,
            cboAll,
            cboSelect,
            cboNone,
            cboDefault,
            Yes,
            No,
            cmdSave
        }
        /// <summary>
        /// Maps each enum value to its fixed terminology tag and looks it up through
        /// GetTerminology, so it follows the active terminology mode and falls back to the tag when
        /// none is loaded.
        /// </summary>
        public static string GetCommonTerminology(CommonTerminology Type)
        {
            string Name = "";

            switch (Type)
            {
                case CommonTerminology.cmdSearch:
                    Name = "COMMON_CMD_Search";
                    break;
                case CommonTerminology.cmdOk:
                    Name = "COMMON_CMD_Ok";
                    break;
                case CommonTerminology.cmdCancel:
                    Name = "COMMON_CMD_Cancel";
                    break;
                case CommonTerminology.cmdDelete:
                    Name = "COMMON_CMD_Delete";
                    break;
                case CommonTerminology.cmdSave:
                    Name = "COMMON_CMD_Save";
                    break;
                case CommonTerminology.mnuFile:
                    Name = "COMMON_MNU_File";
                    break;
                case CommonTerminology.mnuFileDelete:
                    Name = "COMMON_MNU_FileDelete";
                    break;
                case CommonTerminology.mnuFileSave:
                    Name = "COMMON_MNU_FileSave";
                    break;
                case CommonTerminology.mnuFileUndo:
                    Name = "COMMON_MNU_FileUndo";
                    break;
                case CommonTerminology.mnuFileClose:
                    Name = "COMMON_MNU_FileClose";
                    break;
                case CommonTerminology.mnuShow:
                    Name = "COMMON_MNU_Show";
                    break;
                case CommonTerminology.tbbSave:
                    Name = "COMMON_TTT_Save";
                    break;
                case CommonTerminology.tbbUndo:
                    Name = "COMMON_TTT_Undo";
                    break;
                case CommonTerminology.tbbDelete:
                    Name = "COMMON_TTT_Delete";
                    break;
                case CommonTerminology.tabGeneral:
                    Name = "COMMON_General";
                    break;
                case CommonTerminology.tabSearchResult:
                    Name = "COMMON_TAB_SearchResult";
                    break;
                case CommonTerminology.fraInfo:
                    Name = "COMMON_Info";
                    break;
                case CommonTerminology.lvhName:
                    Name = "COMMON_Name";
                    break;
                case CommonTerminology.cboAll:
                    Name = "COMMON_CBO_All";
                    break;
                case CommonTerminology.cboAny:
                    Name = "COMMON_CBO_Any";
                    break;
                case CommonTerminology.cboSelect:
                    Name = "COMMON_CBO_Select";
                    break;
                case CommonTerminology.cboNone:
                    Name = "COMMON_CBO_None";
                    break;
                case CommonTerminology.cboDefault:
                    Name = "COMMON_CBO_Default";
                    break;
                case CommonTerminology.Yes:
                    Name = "COMMON_Yes";
                    break;
                case CommonTerminology.No:
                    Name = "COMMON_No";
                    break;
            }
            return GetTerminology(Name);
        }
        public static string GetCaption(string tag)
        {
            // Only the single-mode terminology is checked here; when it is null the tag is used as
            // the text without lookup and without an office segment.
            if (_dynamicTerminology == null)
            {
                return GetCaptionWithText(0, tag);
            }
            else
            {
                // The office shown is the one the single-mode terminology was loaded for.
                return GetCaption(_dynamicTerminology.OFF_Id, tag);
            }
        }
        public static string GetCaption(int OFF_Id, string tag)
        {
            return GetCaptionWithText(OFF_Id, GetTerminology(tag));
        }
        /// <summary>
        /// An office id of 0 leaves out the office segment. For example, "Orders" with office
        /// "North" gives "Orders - North - Cyritia " followed by the version name.
        /// </summary>
        public static string GetCaptionWithText(int OFF_Id, string text)
        {
            string OFF_Text;
            // Office id 0 leaves OFF_Text empty, giving "text - Cyritia " plus the version name.
            if (OFF_Id == 0)
            {
                OFF_Text = "";
            }
            else
            {
                OFF_Text = " - " + Cache.Offices.GetName(OFF_Id, OFF_Id);
            }
            return text + OFF_Text + " - Cyritia " + Util.VersionName;
        }

        public static void Clear()
        {
        }
        public static void ClearTerminology()
        {
            // Both lookup modes are reset; alternative terminologies stay cached. Without a
            // selector, GetTerminology then returns raw tags until SetTerminology runs again.
            _dynamicTerminology = null;
            _dynamicTerminologies.Clear();
        }
        public static void LoadLogonData(DataRow dr)
        {
            // Nullable integer columns go through CheckForNullInteger; USR_Id below uses
            // Convert.ToInt32 directly, so that column must hold a value.
            EMP_OFF_Id = Util.CheckForNullInteger(dr["EMP_OFF_Id"]);
            EMP_Id = Util.CheckForNullInteger(dr["EMP_Id"]);
            //don't want to escape HTML yet, do this in a second step
            EMP_FirstName = dr["EMP_FirstName"].ToString();
            EMP_LastName = dr["EMP_LastName"].ToString();
            // Also publishes the full name through Util for use elsewhere.
            Util.EmployeeName = EMP_FirstName + " " + EMP_LastName;
            WSE_Id = Util.CheckForNullInteger(dr["WSE_Id"]);
            USR_Id = Convert.ToInt32(dr["USR_Id"]);
            // A null guid column leaves USR_Guid at its previous value.
            if (dr["USR_Guid"] != DBNull.Value)
            {
                USR_Guid = new System.Guid(dr["USR_Guid"].ToString());
            }
            // Convert.ToString turns DBNull into an empty string, so these never come out null
            // from a null column.
            USR_UserId = Convert.ToString(dr["USR_UserId"]);
            USR_Password = Convert.ToString(dr["USR_Password"]);
        }

        /// <summary>
        /// When determining if the message pool should use locking external state might need to override default behaviour.
        /// I.e. we know other parts of our own system will use locking - in that case set this to true - even if singleclient = false.
        /// Similarly if we know there won't be another instance then don't use locking because it is a performance hit.
        /// </summary>
        public static bool? ObservableCollectionExUseLockingOverride { get; set; } = null;

        private static bool _officeAndTerminologyDataLoaded = false;
        private static bool _systemDataLoaded = false;
        private static readonly object _dataLoadedLock = new object();

        /// <summary>
        /// Runs the load once per process; the flag is set only after the load returns, so a load
        /// that throws leaves it false and the next access retries.
        /// </summary>
        private static void VerifyOfficeAndTerminologyDataLoaded()
        {
            lock (_dataLoadedLock)
            {
                // Both Verify methods share one lock, so the office/terminology load and the
                // system load never run at the same time.
                if (_officeAndTerminologyDataLoaded) return;
                LoadOfficeAndTerminologyData();
                _officeAndTerminologyDataLoaded = true;
            }
        }

        /// <summary>
        /// Same load-once pattern as VerifyOfficeAndTerminologyDataLoaded, guarding the endpoint
        /// and installation data.
        /// </summary>
        private static void VerifySystemDataLoaded()
        {
            lock (_dataLoadedLock)
            {
                if (_systemDataLoaded) return;
                LoadSystemData();
                _systemDataLoaded = true;
            }
        }

        private static int _OFF_Id_Default = 0;
        /// <summary>
        /// Default office for us in the currently active system
        /// </summary>
        public static int OFF_Id_Default
        {
            get
            {
                // The office list must be loaded before the default can be known, because
                // SetDefaultOfficeAndTerminology derives it from that list.
                VerifyOfficeAndTerminologyDataLoaded();
                return _OFF_Id_Default;
            }
        }
        private static int _DTT_Id_Default = 0;
        public static int DTT_Id_Default
        {
            get
            {
                VerifyOfficeAndTerminologyDataLoaded();
                return _DTT_Id_Default;
            }
        }
        private static string _fileRetriever;
        /// <summary>
        /// Url base for download of images and files stored on server (not messaging/signalR files).
        /// </summary>
        public static string FileRetriever
        {
            get
            {
                // Endpoint values are filled by LoadSystemData, so every endpoint getter triggers
                // that load first.
                VerifySystemDataLoaded();
                return _fileRetriever;
            }
        }
        private static int _fileRetrieverPort = 0;
        public static int FileRetrieverPort
        {
            get
            {
                VerifySystemDataLoaded();
                return _fileRetrieverPort;
            }
        }
        private static string _messageServer;
        public static string MessageServer
        {
            get
            {
                VerifySystemDataLoaded();
                return _messageServer;
            }
        }
        private static int _messageServerPort = 0;
        /// <summary>
        /// Port of the message server in the currently active system
        /// </summary>
        public static int MessageServerPort
        {
            get
            {
                VerifySystemDataLoaded();
                return _messageServerPort;
            }
        }
        private static string _messageProxy;
        public static string MessageProxy
        {
            get
            {
                VerifySystemDataLoaded();
                return _messageProxy;
            }
        }

        /// <summary>
        /// Gets the current default office in <see cref="Offices"/>
        /// </summary>
        public static OfficeData DefaultOffice
        {
            get
            {
                // Falls back to the first office when none matches the default id, and returns
                // null only when there are no offices.
                foreach (OfficeData office in Offices)
                {
                    if (office.OFF_Id == OFF_Id_Default)
                    {
                        return office;
                    }
                }
                if (Offices.Count > 0)
                {
                    return Offices[0];
                }
                return null;
            }
        }
        public static OfficeData GetSimpleOffice(int OFF_Id)
        {
            // Linear search through the loaded offices; returns null when the id is not present.
            foreach (OfficeData office in Offices)
            {
                if (office.OFF_Id == OFF_Id)
                {
                    return office;
                }
            }
            return null;
        }
        private static List<SimpleTerminologyData> _terminologies = new List<SimpleTerminologyData>();
        /// <summary>
        /// A list of terminologies are loaded
        /// </summary>
        public static List<SimpleTerminologyData> Terminologies
        {
            get
            {
                // LoadOfficeAndTerminologyData replaces this list with a new one, so a reference
                // kept from before a load still points at the old list.
                VerifyOfficeAndTerminologyDataLoaded();
                return _terminologies;
            }
        }
        private static void LoadOfficeAndTerminologyData()
        {
            string machineName = Environment.MachineName;
            string currentDirectory = Util.GetCurrentDirectory();
            // The machine name and working directory are sent so the server can return the data
            // for this particular installation.
            SimpleOfficeAndTerminologyData soato = ServerProxy.ServerProxyFactory.CreateConnectionStringOfficeAndTerminologyDataDBObject().GetOfficeAndTerminologyDataFromDatabase(machineName, currentDirectory);

            // Cleared and refilled rather than replaced, keeping the readonly list object shared
            // with callers.
            _offices.Clear();
            foreach (SimpleOfficeData dr in soato.Offices)
            {
                _offices.Add(new OfficeData(dr));
            }

            _terminologies = soato.Terminologies;

            // Defaults are recomputed now that offices and terminologies are present.
            SetDefaultOfficeAndTerminology();
        }

        private static void LoadSystemData()
        {
            string machineName = Environment.MachineName;
            string currentDirectory = Util.GetCurrentDirectory();
            SimpleSystemAndBinaryProgramInstallationData ssabpi = ServerProxy.ServerProxyFactory.CreateConnectionStringOfficeAndTerminologyDataDBObject().GetSystemDataFromDatabase(machineName, currentDirectory);

            if (!ServerProxy.CallerBase.LocalCall)
            {
                _fileRetriever = ServerProxy.CallerBase.RemoteServer.TrimEnd('/') + "/fileretriever/";
                _fileRetrieverPort = 0;
                _messageServer = ServerProxy.CallerBase.RemoteServer.TrimEnd('/') + "/messageserver/";
                _messageServerPort = 0;
                _messageProxy = ServerProxy.CallerBase.RemoteServer.TrimEnd('/') + "/mail/";
            }
            else
            {
                // With local calls the endpoints come from the system row; IntegerOrZero is
                // applied to the port values.
                _fileRetriever = ssabpi.System.SYS_FileRetriever;
                _fileRetrieverPort = Util.IntegerOrZero(ssabpi.System.SYS_FileRetrieverPort);
                _messageServer = ssabpi.System.SYS_MessageServer;
                _messageServerPort = Util.IntegerOrZero(ssabpi.System.SYS_MessageServerPort);
                _messageProxy = ssabpi.System.SYS_MessageProxy;
            }

            List<SimpleBinaryProgramInstallationData> list = ssabpi.BinaryProgramInstallations;
            // Only the first installation row is used; each non-empty value in it overrides the
            // endpoint chosen above.
            if (list.Count > 0)
            {
                SimpleBinaryProgramInstallationData data = list[0];
                _binaryProgramInstallation = data;
                if (!string.IsNullOrEmpty(data.BPI_FileRetriever))
                {
                    _fileRetriever = data.BPI_FileRetriever;
                }
                // An empty port or "0" keeps the earlier port, so an installation row cannot reset
                // a port to 0.
                if (!string.IsNullOrEmpty(data.BPI_FileRetrieverPort) && data.BPI_FileRetrieverPort != "0")
                {
                    _fileRetrieverPort = Util.IntegerOrZero(data.BPI_FileRetrieverPort);
                }
                if (!string.IsNullOrEmpty(data.BPI_MessageServer))
                {
                    _messageServer = data.BPI_MessageServer;
                }
                if (!string.IsNullOrEmpty(data.BPI_MessageServerPort) && data.BPI_MessageServerPort != "0")
                {
                    _messageServerPort = Util.IntegerOrZero(data.BPI_MessageServerPort);
                }
                if (!string.IsNullOrEmpty(data.BPI_MessageProxy))
                {
                    _messageProxy = data.BPI_MessageProxy;
                }
                if (data.BPI_ConnectionPool.HasValue)
                {
                    ServerProxy.CallerBase.ConnectionPool = data.BPI_ConnectionPool.Value;
                }
            }

            // Rerun so the installation row's default office and terminology take effect; if
            // office data has not been loaded yet, _offices is empty here and the overrides apply
            // on that later load instead.
            SetDefaultOfficeAndTerminology();
        }

        private static void SetDefaultOfficeAndTerminology()
        {
            // Default office order: the first office flagged OFF_Default, else the first office,
            // then the installation's office if it is in the list. For example offices 3 and 5
            // with no flag give 3; an installation default of 5 changes it to 5, while 9 leaves it
            // at 3. The field is not reset first, so on a rerun with no flagged office the earlier
            // value stays.
            foreach (OfficeData od in _offices)
            {
                if (od.OFF_Default)
                {
                    _OFF_Id_Default = od.OFF_Id;
                    break;
                }
            }

            // The loop only reads the first office and stops.
            if (_OFF_Id_Default == 0 && _offices.Count > 0)
            {
                foreach (OfficeData od in _offices)
                {
                    _OFF_Id_Default = od.OFF_Id;
                    break;
                }
            }

            // Terminology defaults follow the same order: the flagged entry, else the first entry,
            // then the installation's id if it is one of the loaded terminologies.
            foreach (SimpleTerminologyData std in _terminologies)
            {
                if (std.DTT_Default)
                {
                    _DTT_Id_Default = std.DTT_Id;
                    break;
                }
            }

            if (_DTT_Id_Default == 0 && _terminologies.Count > 0)
            {
                _DTT_Id_Default = _terminologies[0].DTT_Id;
            }

            if (_binaryProgramInstallation != null)
            {
                if (_binaryProgramInstallation.BPI_OFF_Id_Default != 0)
                {
                    foreach (OfficeData od in _offices)
                    {
                        if (od.OFF_Id == _binaryProgramInstallation.BPI_OFF_Id_Default)
                        {
                            _OFF_Id_Default = _binaryProgramInstallation.BPI_OFF_Id_Default;
                        }
                    }
                }

                if (_binaryProgramInstallation.BPI_DTT_Id_Default != 0)
                {
                    foreach (SimpleTerminologyData std in _terminologies)
                    {
                        if (std.DTT_Id == _binaryProgramInstallation.BPI_DTT_Id_Default)
                        {
                            _DTT_Id_Default = _binaryProgramInstallation.BPI_DTT_Id_Default;
                        }
                    }
                }
            }

            // Publishes the default office's name through Util, reading the office list by the
            // default office id.
            if (_OFF_Id_Default != 0)
            {
                Util.CustomerName = _offices[_OFF_Id_Default].OFF_Name;
            }
        }

        static FileStorage.FileStorageWrapper _fileStorage;
        public static FileStorage.FileStorageWrapper FileStorage
        {
            get
            {
                // Built on first use; SetLocalFileStorageForTests and RefreshFileStorage clear the
                // field so the next read builds it again.
                if (_fileStorage == null)
                {
                    _fileStorage = GetFileStorageImplementation();
                }
                return _fileStorage;
            }
            internal set => _fileStorage = value;
        }

        static FileStorage.FileStorageWrapper GetFileStorageImplementation()
        {
            // The test flag or a FileRetriever of "direct" in any letter case selects direct
            // storage access; the flag is checked first, so FileRetriever is not read in that
            // case.
            if (_localFileStorageForTestsSet || FileRetriever.ToLower() == "direct")
            {
                var orderHeaderDataSource = new ServerProxy.Orders.FileStorageFiles();
                var fileStorageSettingsProvider = new FileStorage.FileStorageSettingsProvider();
                return new FileStorage.FileStorageWrapper(new Cyritia.Main.FileStorage.Retriever.Core.FileStorageAccess(orderHeaderDataSource, fileStorageSettingsProvider));
            }
            else
            {
                // Web access uses the file retriever address and port from the system data, plus
                // an access key from the cached system record of the default office.
                var fileStorageWebAccessKey = Cache.Systems.GetSingle(OFF_Id_Default, OFF_Id_Default).SYS_FileStorageWebAccessKey;
                return new FileStorage.FileStorageWrapper(new FileStorage.FileStorageWebApiAccess(FileRetriever, FileRetrieverPort, fileStorageWebAccessKey));
            }
        }

        public static void SetLocalFileStorageForTests()
        {
            // Only the first call does anything; clearing the cached wrapper makes the next
            // FileStorage read build the direct-access implementation.
            if (!_localFileStorageForTestsSet)
            {
                _localFileStorageForTestsSet = true;
                _fileStorage = null;
            }
        }
        public static void RefreshFileStorage()
        {
            // The next FileStorage read builds the wrapper again from the current settings and
            // test flag.
            _fileStorage = null;
        }

        static bool _localFileStorageForTestsSet = false;
    }
}
