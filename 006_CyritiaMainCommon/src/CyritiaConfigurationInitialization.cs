/*
 * Wires up the application's services at startup from a system record held in the server cache.
 * GetSystemData copies that record, and when the connection is not local, it points the file
 * retriever, message server and mail proxy at paths under the configured remote server. Init picks
 * steps by flag and loads the system record once if any step needs it. It then runs the steps in a
 * fixed order: time zone, global data, message server client and cache subscription, file storage,
 * geo services per office, message proxy and API logging. The Initialize methods can also be
 * called alone with explicit addresses.
 */
using Cyritia.Main.Common.ApiLogger;
using Cyritia.Main.Common.FileStorage;
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;
using Time = Cyritia.Main.AdjustedTime.Time;

namespace Cyritia.Main.Common;

[ClassAccess(AOB_AccessObject.T_GUI_ConfigurationInitialization)]
public class CyritiaConfigurationInitialization : ICyritiaConfigurationInitialization
{
    private readonly IFileStorageFiles _fileStorageFiles;
    /// <summary>
    /// Two caches are held. _serverServerCache only supplies the system record for GetSystemData,
    /// while _cache is only told to subscribe once the message server client is set up.
    /// </summary>
    private readonly Cyritia.Main.Server.Interfaces.ICache _serverServerCache;
    private readonly IConnectionSettings _connectionSettings;
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly IMessageServiceV2 _messageServer;
    private readonly IFileStorageWrapper _fileStorageWrapper;
    private readonly IGeoServiceAccess _geoServiceAccess;
    private readonly ICache _cache;
    private readonly IGlobalData _globalData;
    private readonly ITerminologyProvider _terminologyProvider;
    private readonly IMessageProxySettings _messageProxySettings;
    private readonly IFileStorageAccessFactory _fileStorageAccessFactory;
    private readonly IFileStorageSettingsProvider _fileStorageSettingsProvider;
    private readonly IFileStorageWebApiAccessFactory _fileStorageWebApiAccessFactory;
    private readonly ICyritiaApiLoggerOptions _apiLoggerOptions;

    /// <summary>
    /// Only stores the injected services. No lookup or connection happens until Init or one of the
    /// Initialize methods is called.
    /// </summary>
    public CyritiaConfigurationInitialization(IFileStorageFiles fileStorageFiles,
        Cyritia.Main.Server.Interfaces.ICache serverServerCache, IConnectionSettings connectionSettings,
        ICyritiaLogger cyritiaLogger, IMessageServiceV2 messageServer,
        IFileStorageWrapper fileStorageWrapper, IGeoServiceAccess geoServiceAccess,
        ICache cache, IGlobalData globalData, ITerminologyProvider terminologyProvider,
        IMessageProxySettings messageProxySettings, IFileStorageAccessFactory fileStorageAccessFactory, IFileStorageSettingsProvider fileStorageSettingsProvider, IFileStorageWebApiAccessFactory fileStorageWebApiAccessFactory, ICyritiaApiLoggerOptions apiLoggerOptions)

    {
        _fileStorageFiles = fileStorageFiles;
        _serverServerCache = serverServerCache;
        _connectionSettings = connectionSettings;
        _cyritiaLogger = cyritiaLogger;
        _messageServer = messageServer;
        _fileStorageWrapper = fileStorageWrapper;
        _geoServiceAccess = geoServiceAccess;
        _cache = cache;
        _globalData = globalData;
        _terminologyProvider = terminologyProvider;
        _messageProxySettings = messageProxySettings;
        _fileStorageAccessFactory = fileStorageAccessFactory;
        _fileStorageSettingsProvider = fileStorageSettingsProvider;
        _fileStorageWebApiAccessFactory = fileStorageWebApiAccessFactory;
        _apiLoggerOptions = apiLoggerOptions;
    }

    /// <summary>
    /// Uses the address, port and key from GetSystemData, so on a remote connection this targets
    /// the remote server's fileretriever path with port "0".
    /// </summary>
    public void InitializeFileStorageAccess()
    {
        Console.WriteLine("InitializeFileStorageAccess");
        var sys = GetSystemData();
        InitializeFileStorageAccess(sys.SYS_FileRetriever, sys.SYS_FileRetrieverPort, sys.SYS_FileStorageWebAccessKey);
    }

    /// <summary>
    /// fileRetriever must not be null, because Equals is called on it. "direct" in any letter case
    /// picks local file storage access, and any other value is treated as a server address for the
    /// web API access.
    /// </summary>
    public void InitializeFileStorageAccess(string fileRetriever, string fileRetreiverPort, string apiKey)
    {
        if (fileRetriever.Equals("direct", StringComparison.CurrentCultureIgnoreCase))
        {
            var fileStorage = _fileStorageAccessFactory.Create(_fileStorageFiles, _fileStorageSettingsProvider, null);

            _fileStorageWrapper.Initialize(fileStorage);
        }
        else
        {
            var fileStorageWebRetriever =
                _fileStorageWebApiAccessFactory
                    .Create(fileRetriever, Util.IntegerOrNull(fileRetreiverPort), apiKey);
            _fileStorageWrapper.Initialize(fileStorageWebRetriever);
        }
    }

    /// <summary>
    /// Returns at once when the client is already connected, so repeated calls create no second
    /// authenticated client and start no second heartbeat.
    /// </summary>
    public static void InitializeMessageServer(IMessageServiceV2 messageServer, ICyritiaLogger cyritiaLogger, string server, string port, string apiKey)
    {
        if (messageServer.IsConnected)
        {
            return;
        }

        Console.WriteLine($"InitializeMessageServer {server} {port}");
        var serverUrl = ProperBaseUrl.GetProperBaseUrl(server, Util.IntegerOrZero(port), "");

        // Init passes SYS_FileStorageWebAccessKey as apiKey, so the same key authenticates the
        // message server and the file retriever.
        var credentials = new ApiCredentials
        {
            CredentialType = (int)ApiCredentials.CredentialTypes.Service,
            ApiKey = apiKey
        };

        var apiTokenProvider = new ApiClientWithAuthentication(cyritiaLogger, serverUrl, credentials);
        // The heartbeat starts before the message server is initialized. The server receives a
        // delegate rather than a token, so each token is requested from apiTokenProvider when the
        // delegate runs, with the same credentials.
        apiTokenProvider.StartHeartbeat();

        messageServer.Initialize(
            url: serverUrl,
            tokenProvider: async () => await apiTokenProvider.GetToken(credentials)
        );
    }

    /// <summary>
    /// Takes the first item of the first group that the cache returns. First throws
    /// InvalidOperationException when there is no group or no item, and the item must be a
    /// Cache.SystemData to be copied.
    /// </summary>
    public SystemData GetSystemData()
    {
        var cItm = _serverServerCache.GetSystems(111, null)
            .First().Items.First() as Cyritia.Main.Model.Cache.SystemData;

        return LoadSystemData(cItm!);
    }

    private SystemData LoadSystemData(Cyritia.Main.Model.Cache.SystemData system)
    {
        // Copies the cached values into a new object, so the remote rewriting below changes only
        // the returned copy, not the cache entry.
        SystemData ret = new()
        {
            SYS_Guid = system.SYS_Guid,
            SYS_FileRetriever = system.SYS_FileRetriever,
            SYS_FileRetrieverPort = system.SYS_FileRetrieverPort,
            SYS_MessageServer = system.SYS_MessageServer,
            SYS_MessageServerPort = system.SYS_MessageServerPort,
            SYS_TimeZoneId = system.SYS_TimeZoneId,
            SYS_FileStorageWebAccessKey = system.SYS_FileStorageWebAccessKey,
            SYS_MessageProxy = system.SYS_MessageProxy
        };
        // Anything other than LocalCall being exactly true counts as remote.
        var remoteServer = _connectionSettings.LocalCall == true ? false : true;
        // A "direct" file retriever always keeps the local settings, even on a remote connection,
        // so the file retriever, message server and proxy are all left unchanged.
        if (ret.SYS_FileRetriever.Equals("direct", StringComparison.CurrentCultureIgnoreCase))
        {
            remoteServer = false;
        }
        if (remoteServer)
        {
            // TrimEnd drops trailing slashes so paths don't double up: RemoteServer "host/api/"
            // becomes "host/api/fileretriever/", "host/api/messageserver/" and "host/api/mail/".
            // The ports become "0".
            ret.SYS_FileRetriever = _connectionSettings.RemoteServer.TrimEnd('/') + "/fileretriever/";
            ret.SYS_FileRetrieverPort = "0";
            ret.SYS_MessageServer = _connectionSettings.RemoteServer.TrimEnd('/') + "/messageserver/";
            ret.SYS_MessageServerPort = "0";
            ret.SYS_MessageProxy = _connectionSettings.RemoteServer.TrimEnd('/') + "/mail/";
        }
        return ret;
    }

    /// <summary>
    /// Resolves an id in up to three tries: an exact system lookup, then a search that ignores
    /// spaces and case, then a mapped id for "Europe/Stockholm". An empty or unresolved id gives
    /// UTC. Any other exception, such as an invalid zone, is logged and gives null, which Init
    /// passes on to Time.SetTimezoneInfo.
    /// </summary>
    private static TimeZoneInfo? GetTimeZoneInfo(string timeZoneId, ICyritiaLogger logger)
    {
        try
        {
            TimeZoneInfo? timeZoneInfo = null;
            if (!string.IsNullOrEmpty(timeZoneId))
            {
                try
                {
                    timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
                }
                catch (TimeZoneNotFoundException ex)
                {
                    logger.LogError(ex, "LoadTimeZoneInfo() - TZConvert failed with id:" + timeZoneId);
                }
                if (timeZoneInfo == null)
                {
                    // Spaces are removed from both sides and case is ignored, so "w.europe
                    // standard time" matches "W. Europe Standard Time", since both become
                    // "W.EuropeStandardTime".
                    timeZoneInfo = TimeZoneInfo.GetSystemTimeZones().FirstOrDefault(t => string.Compare(t.Id.Replace(" ", ""), timeZoneId.Replace(" ", ""), ignoreCase: true) == 0);
                    if (timeZoneInfo == null)
                    {
                        if (timeZoneId == "Europe/Stockholm")
                        {
                            timeZoneId = "W.Europe Standard Time";
                            timeZoneInfo = TimeZoneInfo.GetSystemTimeZones().FirstOrDefault(t => string.Compare(t.Id.Replace(" ", ""), timeZoneId.Replace(" ", ""), ignoreCase: true) == 0);
                        }
                    }
                }
            }

            return timeZoneInfo ?? TimeZoneInfo.Utc;
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "");
            return null;
        }
    }

    /// <summary>
    /// TerminologyProvider.Default is set on every call, whatever the flags. The optional server
    /// arguments override only the addresses. The port for file storage and the access key for both
    /// services still come from the system record.
    /// </summary>
    public void Init(bool initializeOfficeAndTerminology, bool setTimeZone, bool initializeGlobalData, bool initializeMessageServerClient, bool initializeFileStorageAccess, bool initializeGeoServices, bool initializeMessageProxySettings, bool startLogTransferIfLogServerIsUsed, string? fileStorageServer = null, string? messageServerServer = null, string? messageServerPort = null)
    {
        TerminologyProvider.Default = _terminologyProvider;
        SystemData? sys = null;
        if (initializeOfficeAndTerminology)
        {
            _globalData.VerifyOfficeAndTerminologyDataLoaded();
        }
        // The system record is loaded once, only when a step below reads it; the sys! uses rely on
        // this condition. The message server step always needs it for the access key, even when
        // both overrides are given.
        if (setTimeZone || initializeMessageServerClient || initializeFileStorageAccess || initializeMessageProxySettings)
        {
            sys = GetSystemData();
        }
        if (setTimeZone)
        {
            Time.SetTimezoneInfo(GetTimeZoneInfo(sys!.SYS_TimeZoneId!, _cyritiaLogger));
        }
        if (initializeGlobalData)
        {
            _globalData.Initialize();
        }
        if (initializeMessageServerClient)
        {
            InitializeMessageServer(_messageServer, _cyritiaLogger, messageServerServer ?? sys!.SYS_MessageServer!,
                messageServerPort ?? sys!.SYS_MessageServerPort!, sys!.SYS_FileStorageWebAccessKey!);
            // Subscribe runs on every Init with this flag, also when InitializeMessageServer
            // returned early because the client was already connected.
            _cache.Subscribe();
        }
        if (initializeFileStorageAccess)
        {
            InitializeFileStorageAccess(fileStorageServer ?? sys!.SYS_FileRetriever!, sys!.SYS_FileRetrieverPort!, sys!.SYS_FileStorageWebAccessKey!);
        }
        if (initializeGeoServices)
        {
            // Requests a geo service for each office in the global office list and discards the
            // results.
            foreach (var o in _globalData.Offices)
            {
                _geoServiceAccess.GetGeoServiceForOffice(o.OFF_Id);
            }
        }
        if (initializeMessageProxySettings)
        {
            _messageProxySettings.MessageProxy = sys!.SYS_MessageProxy;
        }
        if (startLogTransferIfLogServerIsUsed)
        {
            // Turns API log transfer on with a fixed client id. Init never turns it off when the
            // flag is false.
            _apiLoggerOptions.ClientId = "Cyritia";
            _apiLoggerOptions.Enabled = true;
        }
    }
}
