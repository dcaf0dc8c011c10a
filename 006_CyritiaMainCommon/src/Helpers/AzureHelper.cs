/*
 * Chooses MSAL sign-in settings and acquires tokens. Whether a username matches the support-domain
 * regex decides the authority, the client ID, the stored username and the logon comment; any other
 * username uses the tenant and registration from AzureAuthenticationConfiguration. After the
 * client is built, callers can try the silent cache path or force an interactive login.
 * UseDeviceTokenFlow combines the client ID check with a dsregcmd probe of the machine's join
 * state.
 */
using Microsoft.Identity.Client;
using Cyritia.Main.Model.Authentication;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Cyritia.Main.Common.Helpers;

public partial class AzureHelper : IAzureHelper
{
    /// <summary>
    /// GetAuthorityUrl fills {0} with the configured SYS_AzureTenantId; the next authority has no
    /// placeholder and is used as is.
    /// </summary>
    private readonly string _authorityUrlTemplate = "https://login.microsoftonline.com/{0}";
    private readonly string _cyritiaAuthorityUrlTemplate = "https://login.microsoftonline.com/cyritia.com";
    private readonly string _cyritiaSupportUsername = "support@cyritia.com";
    private readonly string _cyritiaSupportClientId = "00000000-0000-0000-0000-000000000000";
    private readonly string _redirectUrl = "http://localhost/opterclient";

    /// <summary>
    /// Interactive and silent acquisition both request this one scope.
    /// </summary>
    private static string[] UserReadScope { get; } = new[] { "user.read" };

    public string GetAuthorityUrl(AzureAuthenticationConfiguration configuration, string username)
    {
        if (IsCyritiaAccount(username))
            return _cyritiaAuthorityUrlTemplate;

        return string.Format(
            _authorityUrlTemplate,
            configuration.SYS_AzureTenantId
        );
    }

    public string GetClientId(AzureAuthenticationConfiguration configuration, string username)
    {
        // Same test as IsCyritiaAccount; support accounts get the support client ID instead of the
        // configured registration.
        if (CyritiaEmailRegex().IsMatch(username))
            return _cyritiaSupportClientId;

        return configuration.SYS_AzureAppRegistrationToken;
    }

    public IPublicClientApplication GetPublicClientApplication(AzureAuthenticationConfiguration azureConfiguration, string userName)
    {
        var authority = GetAuthorityUrl(azureConfiguration, userName);
        var clientId = GetClientId(azureConfiguration, userName);

        return GetPublicClientApplication(authority, clientId);
    }

    public IPublicClientApplication GetPublicClientApplication(string authority, string clientId)
    {
        // Every client gets the same fixed redirect URI; the true argument asks MSAL to validate
        // the authority.
        return PublicClientApplicationBuilder.Create(clientId)
            .WithRedirectUri(_redirectUrl)
            .WithAuthority(authority, true)
            .Build();
    }

    /// <summary>
    /// Prompt.ForceLogin makes the user enter credentials even when a session exists, and the login
    /// hint pre-fills the username. Failure or cancellation is not caught here and reaches the
    /// caller.
    /// </summary>
    public async Task<AuthenticationResult> AcquireTokenInteractive(IPublicClientApplication app, string username)
    {
        AuthenticationResult result = await app.AcquireTokenInteractive(UserReadScope)
            .WithPrompt(Prompt.ForceLogin)
            .WithLoginHint(username)
            .ExecuteAsync();

        return result;
    }

    /// <summary>
    /// Returns null in two cases: no cached account whose Username equals the given one exactly,
    /// with case counting, or any exception, including when silent acquisition needs user
    /// interaction.
    /// </summary>
    public async Task<AuthenticationResult> AcquireTokenFromCacheAsync(IPublicClientApplication app, string username)
    {
        try
        {
            var accounts = await app.GetAccountsAsync();
            var account = accounts.FirstOrDefault(a => a.Username == username);

            if (account is not null)
            {
                var token = await app.AcquireTokenSilent(UserReadScope, account)
                    .ExecuteAsync();

                return token;
            }
            else return null;
        }
        catch (Exception)
        {
            return null;
        }
    }

    private bool IsCyritiaSupportClient(IPublicClientApplication app)
        => app.AppConfig.ClientId.ToLower() == _cyritiaSupportClientId.ToLower();

    /// <summary>
    /// True only when the dsregcmd output shows both the joined flag and the matching tenant line;
    /// empty output from a failed probe makes both patterns fail and yields false.
    /// </summary>
    private bool IsLoggedIntoCyritiaAzureADDomain
    {
        get
        {
            try
            {
                string output = GetDsRegCmdOutput();

                // Check if "AzureAdJoined : YES" is present and the TenantId matches Cyritia's
                bool isAzureAdJoined = Regex.IsMatch(output, @"AzureAdJoined\s*:\s*YES", RegexOptions.IgnoreCase);
                bool isCyritiaTenant = Regex.IsMatch(output, @"TenantId\s*:\s*00000000-0000-0000-0000-000000000000", RegexOptions.IgnoreCase);

                return isAzureAdJoined && isCyritiaTenant;
            }
            catch
            {
            }

            return false;
        }
    }

    /// <summary>
    /// ReadToEnd blocks until the tool closes its output. A failed start or a null process gives an
    /// empty string instead of an exception.
    /// </summary>
    private static string GetDsRegCmdOutput()
    {
        try
        {
            ProcessStartInfo psi = new()
            {
                FileName = "dsregcmd",
                Arguments = "/status",
                RedirectStandardOutput = true,
                UseShellExecute = false,
                CreateNoWindow = true,
            };

            using Process process = Process.Start(psi);

            return process?.StandardOutput.ReadToEnd() ?? string.Empty;
        }
        catch
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Device flow is chosen only for the support client on a machine not joined to the expected
    /// tenant; each call runs dsregcmd again.
    /// </summary>
    public bool UseDeviceTokenFlow(IPublicClientApplication app)
        => IsCyritiaSupportClient(app) && !IsLoggedIntoCyritiaAzureADDomain;

    public string GetUsername(string username)
    {
        if (IsCyritiaAccount(username))
            return _cyritiaSupportUsername;

        return username;
    }

    /// <summary>
    /// Mirrors GetUsername: a support-domain user keeps the real username here as the comment,
    /// while every other user gets an empty comment.
    /// </summary>
    public string GetLogonComment(string username)
    {
        if (IsCyritiaAccount(username))
            return username;

        return string.Empty;
    }

    public bool IsCyritiaAccount(string username)
        => CyritiaEmailRegex().IsMatch(username);

    /// <summary>
    /// Anchored match: the local part cannot start with a dot, takes 1 to 63 listed characters,
    /// then one final non-dot character, so it is 2 to 64 long. A one-letter local part such as a
    /// fails, because the class consumes it and nothing is left for the final character.
    /// </summary>
    [GeneratedRegex(@"^(?!\.)[a-zA-Z0-9_.+-]{1,63}[^.]@cyritia.com$")]
    private static partial Regex CyritiaEmailRegex();
}
