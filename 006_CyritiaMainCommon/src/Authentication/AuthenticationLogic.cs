/*
 * Signs a user in either with a password or with a Microsoft account token. On success it turns
 * the first row returned by the logon service into a CyritiaAccount, which is also set as the
 * current user in global data. Both paths end in GetAccountFromDataSet, which chooses the message
 * shown when nothing comes back. The Microsoft path first obtains an Azure AD token through
 * ICallerBase, and clears the stored tokens whenever the token or account step fails. The
 * authentication configuration is fetched on first use and reused, and the resolved user name is
 * cached in a field.
 */
using System.Data;
using System.Text.RegularExpressions;
using AsyncAwaitBestPractices;
using Microsoft.Identity.Client;
using Cyritia.Main.Common.Authentication;
using Cyritia.Main.Common.Helpers;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Authentication;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.Authentication
{
    [ClassAccess(AOB_AccessObject.Anonymous)]
    public partial class AuthenticationLogic : IAuthenticationLogic
    {
        // Parameters
        private readonly bool _loginEnabled = true;
        // Injected dependencies
        protected readonly ICyritiaLogger _cyritiaLogger;
        private readonly ILogon _logonService;
        private readonly IGlobalData _globalData;
        private readonly IComputerInteractionHelper _computerInteractionHelper;
        private readonly ITerminologyProvider _terminologyProvider;
        private readonly IProcessHelper _processHelper;
        private readonly IAzureHelper _azureHelper;
        private readonly IMessageboxDialogService _messageBox;
        private readonly ICallerBase _callerBase;
        private readonly IConnectionSettings _connectionSettings;
        // Properties

        private AuthenticationConfiguration? _authenticationConfiguration;
        /// <summary>
        /// Fetched from the logon service on first access and reused for the life of this instance.
        /// </summary>
        private AuthenticationConfiguration AuthenticationConfiguration
        {
            get
            {
                _authenticationConfiguration ??= _logonService.GetAuthenticationConfiguration();
                return _authenticationConfiguration;
            }
        }

        // Fields
        private string _currentUserName = string.Empty;


        public AuthenticationLogic(ICyritiaLogger cyritiaLogger, ILogon logonServices, IGlobalData globalData, IComputerInteractionHelper computerInteractionHelper,
            IProcessHelper processHelper, IAzureHelper azureHelper, IMessageboxDialogService messagebox, ITerminologyProvider terminologyProvider,
            ICallerBase callerBase, IConnectionSettings connectionSettings)
        {
            _cyritiaLogger = cyritiaLogger;
            _logonService = logonServices;
            _globalData = globalData;
            _computerInteractionHelper = computerInteractionHelper;
            _processHelper = processHelper;
            _azureHelper = azureHelper;
            _messageBox = messagebox;
            _terminologyProvider = terminologyProvider;
            _callerBase = callerBase;
            _connectionSettings = connectionSettings;
        }

        /// <summary>
        /// The sequence is lazy, so the configuration is read only when it is enumerated. Every
        /// enum value except None whose flag is set in the configured providers is yielded.
        /// Example: a configuration of Cyritia | Microsoft yields both.
        /// </summary>
        public IEnumerable<AuthenticationProvider> GetAllowedAuthenticationProviders(int officeId)
        {
            var values = Enum.GetValues(typeof(AuthenticationProvider));
            foreach (AuthenticationProvider v in values)
            {
                // Skip None always
                if (v == AuthenticationProvider.None) continue;
                // If this provider shows up in the provider options, let it through
                if (AuthenticationConfiguration.AuthenticationProviders.HasFlag(v))
                {
                    yield return v;
                }
            }

        }

        /// <summary>
        /// The cache check is on emptiness, so if both lookups return nothing, the next call tries
        /// again. On Windows the UPN from whoami is preferred, and the environment user name is the
        /// fallback.
        /// </summary>
        public async Task<string> GetUserName()
        {
            if (!string.IsNullOrEmpty(_currentUserName))
            {
                return _currentUserName;
            }

            if (_computerInteractionHelper.IsWindows())
            {
                _currentUserName = await GetUserPrincipalName();
            }

            _currentUserName = string.IsNullOrEmpty(_currentUserName) ? _computerInteractionHelper.GetEnvironmentUserName() : _currentUserName;
            return _currentUserName ?? string.Empty;
        }

        public ICyritiaAccount? LoginWithPassword(string username, string password, int officeId)
        {
            try
            {
                // An empty user name returns null without showing a message.
                if (string.IsNullOrEmpty(username)) return null;

                // Office 0 is rejected with a message before any credentials are sent.
                if (officeId == 0)
                {
                    _messageBox.Show(_terminologyProvider.GetTerminology("LGN_VAL_OfficeRequired"));
                    return null;
                }
                _callerBase.SetUserInfoForApi(username, password, officeId);
                // Password authentication and local hosting uses a different stored procedure than what Azure AD does
                ICyritiaAccount? cyritiaAccount = GetAccountFromDataSet(() => _logonService.CheckLogin(officeId, username, password, !_connectionSettings.LocalCall),
                    officeId, AuthenticationProvider.Cyritia);
                return cyritiaAccount;
            }
            catch (Exception ex)
            {
                // Any failure is logged, and the user sees the generic verify-password message
                // instead of the exception.
                _cyritiaLogger.LogError(ex);
                _messageBox.Show(_terminologyProvider.GetTerminology("LGN_ERR_VerifyPassword"));
                return null;
            }
        }

        public bool LoginEnabled(string userName)
        {
            // _loginEnabled is always true, so this depends only on the user name being non-empty.
            return !string.IsNullOrEmpty(userName) && _loginEnabled;
        }

        public void SetTerminology(int officeId, int terminologyId)
        {
            // A zero office or terminology id leaves the current terminology unchanged.
            if (officeId == 0 || terminologyId == 0) return;
            _terminologyProvider.SetTerminology(officeId, terminologyId);
        }

        public async Task<ICyritiaAccount?> LoginWithMicrosoftAccount(string USR_UserId, int OFF_Id, bool useTokenCache, AuthenticationProvider authenticationProvider, CancellationTokenSource? cts = null, Func<DeviceCodeResult, Task>? dcrFunc = null)
        {
            IPublicClientApplication publicClient = _azureHelper.GetPublicClientApplication(AuthenticationConfiguration.AzureConfiguration, USR_UserId);

            // The helper decides between device-code flow, which reports the code through dcrFunc,
            // and interactive or token-cache flow. A false result means no token, so the caches
            // are cleared and no account lookup happens.
            if (!await (_azureHelper.UseDeviceTokenFlow(publicClient) ? _callerBase.GetAzureADTokenUsingDeviceTokenLoginAsync(OFF_Id, USR_UserId, publicClient, cts, dcrFunc) : _callerBase.GetAzureADTokenInterativelyOrFromTokenCacheAsync(OFF_Id, USR_UserId, publicClient, cts)))
            {
                await ClearTokenCacheAsync(false);
                return null;
            }

            // The user id and logon comment sent to the logon service come from the Azure helper
            // for USR_UserId, not from the raw argument.
            string? userId = _azureHelper.GetUsername(USR_UserId);
            string? loginComment = _azureHelper.GetLogonComment(USR_UserId);
            // USR_UserId is passed on as the UPN, which drives IsCyritiaSupport on the account.
            ICyritiaAccount? account = GetAccountFromDataSet(() => _logonService.CheckLoginWithExternalAuthentication(OFF_Id, userId, loginComment), OFF_Id, authenticationProvider, USR_UserId);
            if (account == null)
            {
                // A token that maps to no account is cleared, so the next attempt does not reuse
                // it.
                await ClearTokenCacheAsync(false);
            }
            return account;
        }

        /// <summary>
        /// keepLoggedIn is passed on only to the Azure token clear; the Cyritia JWT is always
        /// cleared.
        /// </summary>
        public async Task ClearTokenCacheAsync(bool keepLoggedIn)
        {
            _callerBase.ClearCyritiaJwtTokenForApi();
            await _callerBase.ClearAzureToken(keepLoggedIn);
        }

        public bool IsSupportAccount(string username)
        {
            return _azureHelper.IsCyritiaAccount(username);
        }

        [GeneratedRegex(@"^(?!\.)[a-zA-Z0-9_.+-]{1,63}[^.]@[a-zA-Z0-9-]+(\.[a-zA-Z0-9-]+){1,}$")]
        private static partial Regex EmailRegex();

        public async Task<string?> GetUserPrincipalName()
        {
            string output = await _processHelper.RunAndReturnOutput("whoami.exe", "/upn");
            Regex emailRegex = EmailRegex();
            // Because $ also matches before one final newline, output ending in a newline still
            // matches and is returned as is. Anything not shaped like an address gives null.
            return emailRegex.IsMatch(output) ? output : null;
        }

        /// <summary>
        /// Runs the supplied logon query. When it returns nothing, the message depends on the case.
        /// The Microsoft provider always gets the Azure AD message. Otherwise a null set gets the
        /// verify-password message, and an empty set the incorrect-login message. The message is
        /// shown and null returned.
        /// </summary>
        private ICyritiaAccount? GetAccountFromDataSet(Func<DataSet?> loginFunction, int OFF_Id, AuthenticationProvider provider, string upn = "")
        {
            DataSet? ds = loginFunction();
            string information = string.Empty;
            if (Util.DataSetEmpty(ds))
            {
                if (provider == AuthenticationProvider.Microsoft)
                {
                    information = _terminologyProvider.GetTerminology("LGN_TXT_IncorrectAzureADLogin");
                }
                else if (ds == null)
                {
                    information = _terminologyProvider.GetTerminology("LGN_ERR_VerifyPassword");
                }
                else
                {
                    information = _terminologyProvider.GetTerminology("LGN_TXT_IncorrectLogin");
                }
            }

            if (!string.IsNullOrEmpty(information))
            {
                _messageBox.Show(information);
                return null;
            }

            // Reached only after Util.DataSetEmpty reported data, so only the first row of the
            // first table is used.
            DataRow dataRow = ds.Tables[0].Rows[0];
            // USR_Id is read with Convert.ToInt32 and so must not be DBNull, while the other ids
            // go through CheckForNullInteger. For password logins upn is empty, which sets
            // IsCyritiaSupport from an empty name.
            CyritiaAccount account = new()
            {
                EMP_OFF_Id = Util.CheckForNullInteger(dataRow["EMP_OFF_Id"]),
                EMP_Id = Util.CheckForNullInteger(dataRow["EMP_Id"]),
                EMP_FirstName = dataRow["EMP_FirstName"].ToString(),
                EMP_LastName = dataRow["EMP_LastName"].ToString(),
                WSE_Id = Util.CheckForNullInteger(dataRow["WSE_Id"]),
                USR_Id = Convert.ToInt32(dataRow["USR_Id"]),
                USR_Guid = dataRow["USR_Guid"] == DBNull.Value ? null : new Guid(dataRow["USR_Guid"].ToString()),
                USR_UserId = Convert.ToString(dataRow["USR_UserId"]),
                UserPrincipalName = upn,
                AuthenticationProvider = provider,
                DTT_Id = _terminologyProvider.Terminology.DTT_Id,
                OFF_Id = OFF_Id,
                IsCyritiaSupport = _azureHelper.IsCyritiaAccount(upn),
            };
            // A successful lookup also becomes the current user in global data before it is
            // returned.
            _globalData.SetCurrentUser(account);
            return account;
        }
    }
}
