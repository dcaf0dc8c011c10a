/*
 * Azure sign-in helper built on Microsoft.Identity.Client. It resolves the authority and client id
 * for a username from configuration and builds an IPublicClientApplication either from that
 * configuration or from an explicit authority and client id. A token is then acquired
 * interactively or from the cache. Further string helpers work on the username and test the
 * account kind.
 */
using Microsoft.Identity.Client;
using Cyritia.Main.Model.Authentication;
using System.Threading.Tasks;

namespace Cyritia.Main.Common.Helpers
{
    public interface IAzureHelper
    {
        string GetAuthorityUrl(AzureAuthenticationConfiguration configuration, string username);
        string GetClientId(AzureAuthenticationConfiguration configuration, string username);
        IPublicClientApplication GetPublicClientApplication(AzureAuthenticationConfiguration configuration, string userName);
        IPublicClientApplication GetPublicClientApplication(string authority, string clientId);
        Task<AuthenticationResult> AcquireTokenInteractive(IPublicClientApplication app, string userName);
        Task<AuthenticationResult> AcquireTokenFromCacheAsync(IPublicClientApplication app, string username);

        bool UseDeviceTokenFlow(IPublicClientApplication app);
        string GetUsername(string username);
        string GetLogonComment(string username);
        bool IsCyritiaAccount(string username);
    }
}
