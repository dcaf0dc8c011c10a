using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Identity.Client;
using Newtonsoft.Json;
using Cyritia.Main.Api.Model;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using Cyritia.Main.Model.NewtosoftJson;
using Cyritia.Main.Server;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy;

/// <summary>
/// Carries every proxy call: a remote call posts the parameter object as JSON to the remote server
/// and reads back a ResultModel, a local call (the older proxies) goes to the server class in this
/// process. The connection values and the signed-in state are static, so the older proxies, which
/// are created with new, share them with the injected instance.
/// </summary>
public class CallerBase : ICallerBase
{
    /// <summary>
    /// The values are the Ids of the installation tool's security options.
    /// </summary>
    public enum SecurityModes
    {
        WindowsAuthentication = 1,
        ActiveDirectoryIntegrated = 2,
        SqlServerAuthentication = 3
    }

    private static readonly string[] UserReadScope = { "user.read" };
    private static readonly HttpClient _client = new();
    private static ApiCredentials _credentials;
    private static string _token;
    private static IPublicClientApplication _azureApp;
    private static CancellationTokenSource _cancellationTokenSource = new();
    private static string _connectionString;

    protected static IConnectionSettings ConnectionSettings { get; private set; }
    protected static ICyritiaLogger CyritiaLogger { get; private set; }

    public static bool LocalCall { get; set; }
    public static string RemoteServer { get; set; }
    /// <summary>
    /// False adds Pooling=false to the connection string.
    /// </summary>
    public static bool ConnectionPool { get; set; } = true;
    /// <summary>
    /// When set (the installation tool), it is used in place of the configured connection string.
    /// </summary>
    public static string ManualConnectionStringGlobal { get; set; }

    public static string ConnectionString
    {
        get
        {
            string cs = string.IsNullOrEmpty(ManualConnectionStringGlobal) ? _connectionString : ManualConnectionStringGlobal;
            return ConnectionPool || string.IsNullOrEmpty(cs) ? cs : cs + ";Pooling=false";
        }
        set => _connectionString = value;
    }

    /// <summary>
    /// The server classes of a local call, each built over the ConnectionString of its creation.
    /// </summary>
    public static IServiceProvider LocalServer { get; } = CreateLocalServer();

    private static ServiceProvider CreateLocalServer()
    {
        var services = new ServiceCollection();
        services.AddLogging();
        Utility.ServicesConfiguration.RegisterServices(services);
        Server.ServicesConfiguration.RegisterServices(services, true);
        services.AddTransient(_ =>
        {
            var settings = ConnectionSettings?.Copy() ?? new ConnectionSettingsImplementation { LocalCall = true };
            settings.ConnectionString = ConnectionString;
            return settings;
        });
        return services.BuildServiceProvider();
    }

    public static string DatabaseNameFromConnectionString => string.IsNullOrEmpty(ConnectionString) ? "" : new SqlConnectionStringBuilder(ConnectionString).InitialCatalog;

    public CallerBase(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger)
    {
        ConnectionSettings = connectionSettings;
        CyritiaLogger = cyritiaLogger;
        LocalCall = connectionSettings.LocalCall;
        RemoteServer = connectionSettings.RemoteServer;
        ConnectionString = connectionSettings.ConnectionString;
    }

    /// <summary>
    /// For the older proxies and ServerProxyFactory, which create callers with new; they use the
    /// static values.
    /// </summary>
    protected internal CallerBase()
    {
    }

    public static string CreateConnectionString(string server, string database, string username, string password, SecurityModes securityMode)
    {
        switch (securityMode)
        {
            case SecurityModes.WindowsAuthentication:
                return "server=" + server + ";Integrated security=SSPI;" + "database=" + database;
            case SecurityModes.ActiveDirectoryIntegrated:
                return "server=" + server + ";Authentication=Active Directory Integrated;" + "database=" + database;
        }
        return "server=" + server + ";uid=" + username + ";pwd=" + password + ";" + "database=" + database;
    }

    /// <summary>
    /// A service running beside the database keeps the clock of its machine.
    /// </summary>
    public static void SetTimeZoneInfoForLocalClientService()
    {
        Time.TimeZoneInfo = TimeZoneInfo.Local;
    }

    #region Local calls of the older proxies

    private object _untypedServerReference;
    private SqlTransaction _transaction;

    /// <summary>
    /// The transaction BeginTransaction opened, for the local calls that run inside it.
    /// </summary>
    protected SqlTransaction Transaction => _transaction;

    /// <summary>
    /// The server class a local call goes to, created on first use.
    /// </summary>
    public object UntypedServerReference => _untypedServerReference ??= CreateServerReferenceInstance();

    public virtual object CreateServerReferenceInstance()
    {
        return null;
    }

    private IDatabaseAccess ServerDatabaseAccess => UntypedServerReference as IDatabaseAccess ?? (UntypedServerReference as IDatabaseAccesssProperty)?.DatabaseAccess;

    /// <summary>
    /// The error text of the local server class's latest failed call; null over REST.
    /// </summary>
    public string LatestErrorMessage => LocalCall ? ServerDatabaseAccess?.LatestErrorMessage : null;

    /// <summary>
    /// Only a local call holds a transaction; over REST each call stands alone.
    /// </summary>
    public bool BeginTransaction()
    {
        if (!LocalCall)
            return true;
        _transaction = ServerDatabaseAccess.OpenNewConnectionAndBeginTransaction();
        return _transaction != null;
    }

    public bool CommitTransaction()
    {
        if (!LocalCall || _transaction == null)
            return true;
        bool result = ServerDatabaseAccess.CommitTransactionAndCloseConnection(_transaction);
        _transaction = null;
        return result;
    }

    public void RollbackTransaction()
    {
        if (!LocalCall || _transaction == null)
            return;
        var connection = _transaction.Connection;
        _transaction.Rollback();
        connection?.Close();
        _transaction = null;
    }

    #endregion

    #region Remote calls

    public string GetInstanceName()
    {
        return DatabaseNameFromConnectionString;
    }

    public void ResetCancellationToken()
    {
        _cancellationTokenSource = new CancellationTokenSource();
    }

    public string JsonConvertSerializeObject(object value)
    {
        return JsonConvert.SerializeObject(value, JsonSerializingSettings.GetSetting());
    }

    public T RestCall<T>(string path, object param, System.Reflection.MethodBase callingMethod = null)
    {
        // Runs on the thread pool so blocking here does not wait on the caller's synchronization
        // context.
        return Task.Run(() => RestCallAsync<T>(path, param)).GetAwaiter().GetResult();
    }

    private async Task<T> RestCallAsync<T>(string path, object param)
    {
        string url = RemoteServer.TrimEnd('/') + "/" + path.TrimStart('/');
        string json = JsonConvertSerializeObject(param);
        if (_token == null && _credentials != null)
            await SignInAsync();
        using var response = await PostAsync(url, json);
        using var answer = response.StatusCode == HttpStatusCode.Unauthorized && _credentials != null && await SignInAsync()
            ? await PostAsync(url, json)
            : null;
        var used = answer ?? response;
        used.EnsureSuccessStatusCode();
        var text = await used.Content.ReadAsStringAsync();
        var result = JsonConvert.DeserializeObject<ResultModel<T>>(text, JsonSerializingSettings.GetSetting());
        if (result == null)
            return default;
        if (!string.IsNullOrEmpty(result.Exception))
            throw new InvalidOperationException(path + ": " + result.Exception);
        // Ids the server gave to saved models are written back into the sent models.
        if (result.IncludesReturnValues)
            ProxyTools.SetReturnValues(result.ReturnValueData, param);
        return result.Result;
    }

    private async Task<HttpResponseMessage> PostAsync(string url, string json)
    {
        using var msg = new HttpRequestMessage(HttpMethod.Post, url) { Content = new StringContent(json, Encoding.UTF8, "application/json") };
        if (_token != null)
            msg.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _token);
        return await _client.SendAsync(msg, _cancellationTokenSource.Token);
    }

    /// <summary>
    /// Trades the credentials for the server's token: their JSON, Base64 coded, goes in the Secret
    /// header of Token/Authenticate, and the body of the answer is the token.
    /// </summary>
    private static async Task<bool> SignInAsync()
    {
        var secret = Convert.ToBase64String(Encoding.UTF8.GetBytes(System.Text.Json.JsonSerializer.Serialize(_credentials)));
        using var msg = new HttpRequestMessage(HttpMethod.Post, RemoteServer.TrimEnd('/') + "/Token/Authenticate");
        msg.Headers.Add("Secret", secret);
        using var response = await _client.SendAsync(msg, _cancellationTokenSource.Token);
        string token = response.IsSuccessStatusCode ? await response.Content.ReadAsStringAsync() : null;
        _token = string.IsNullOrEmpty(token) ? null : token;
        return _token != null;
    }

    public void SetUserInfoForApi(string username, string password, int OFF_Id)
    {
        _credentials = new ApiCredentials { CredentialType = (int)ApiCredentials.CredentialTypes.User, OFF_Id = OFF_Id, Username = username, Password = password };
        _token = null;
    }

    /// <summary>
    /// Forgets the token and the credentials it was got with, so no later call signs in again.
    /// </summary>
    public void ClearCyritiaJwtTokenForApi()
    {
        _token = null;
        _credentials = null;
    }

    #endregion

    #region Azure AD

    public async Task<bool> GetAzureADTokenUsingDeviceTokenLoginAsync(int OFF_Id, string USR_UserId, IPublicClientApplication app, CancellationTokenSource cts, Func<DeviceCodeResult, Task> dcr)
    {
        try
        {
            var result = await app.AcquireTokenWithDeviceCode(UserReadScope, dcr).ExecuteAsync(cts?.Token ?? CancellationToken.None);
            return SetAzureCredentials(OFF_Id, USR_UserId, app, result);
        }
        catch (Exception e)
        {
            CyritiaLogger?.LogWarning(e, "GetAzureADTokenUsingDeviceTokenLoginAsync");
            return false;
        }
    }

    public async Task<bool> GetAzureADTokenInterativelyOrFromTokenCacheAsync(int OFF_Id, string USR_UserId, IPublicClientApplication app, CancellationTokenSource cts)
    {
        var token = cts?.Token ?? CancellationToken.None;
        AuthenticationResult result = null;
        try
        {
            var account = (await app.GetAccountsAsync()).FirstOrDefault(a => a.Username == USR_UserId);
            if (account != null)
                result = await app.AcquireTokenSilent(UserReadScope, account).ExecuteAsync(token);
        }
        catch (MsalUiRequiredException)
        {
        }
        try
        {
            result ??= await app.AcquireTokenInteractive(UserReadScope).WithLoginHint(USR_UserId).ExecuteAsync(token);
            return SetAzureCredentials(OFF_Id, USR_UserId, app, result);
        }
        catch (Exception e)
        {
            CyritiaLogger?.LogWarning(e, "GetAzureADTokenInterativelyOrFromTokenCacheAsync");
            return false;
        }
    }

    private static bool SetAzureCredentials(int OFF_Id, string USR_UserId, IPublicClientApplication app, AuthenticationResult result)
    {
        _azureApp = app;
        _credentials = new ApiCredentials { CredentialType = (int)ApiCredentials.CredentialTypes.AzureAD, OFF_Id = OFF_Id, Username = USR_UserId, JWT = result.AccessToken, ExpireTimeUTC = result.ExpiresOn.UtcDateTime };
        _token = null;
        return true;
    }

    /// <summary>
    /// keepLoggedIn keeps the accounts in the token cache, so the next sign-in can be silent.
    /// </summary>
    public async Task ClearAzureToken(bool keepLoggedIn)
    {
        if (keepLoggedIn || _azureApp == null)
            return;
        foreach (var account in await _azureApp.GetAccountsAsync())
            await _azureApp.RemoveAsync(account);
    }

    #endregion
}
