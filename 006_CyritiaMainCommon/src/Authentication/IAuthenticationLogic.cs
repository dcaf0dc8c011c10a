using Microsoft.Identity.Client;
using Cyritia.Main.Model.Authentication;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyritia.Main.Common.Authentication
{
    /// <summary>
    /// Handles sign-in by password or Microsoft account, the token cache, and checks on users.
    /// </summary>
    public interface IAuthenticationLogic
    {
        bool LoginEnabled(string username);

        /// <summary>
        /// The office id picks the office the user signs in to.
        /// </summary>
        ICyritiaAccount LoginWithPassword(string username, string password, int officeId);

        /// <summary>Logs the user in using an interactive login with a microsoft account.</summary>
        /// <param name="username">
        ///   <para>Filters the login dialog so the user can only log in with this specific user account.</para>
        /// </param>
        /// <param name="authenticationProvider">Provider can be Azure, Google or a spezific Azure tenant.
        /// It is a mandatory parameter because this method won't automatically decide which supported provider in the ativated authentication list will be used.
        /// </param>
        /// <param name="cancelationTokenSource">You may combine this method with a cancellation source for cancellation a login during login process.</param>
        /// <exception cref="MsalClientException" >Should not be thrown by CYRITIA - all exceptions will be catched and a CyritiaLoginException will thrown</exception>
        /// <returns>An instance of an CYRITIA login account.</returns>
        Task<ICyritiaAccount> LoginWithMicrosoftAccount(string username, int OFF_Id, bool useTokenCache, AuthenticationProvider authenticationProvider, System.Threading.CancellationTokenSource cancelationTokenSource = null, Func<DeviceCodeResult, Task> dcrFunc = null);

        Task<string> GetUserName();

        void SetTerminology(int officeId, int terminologyId);

        /// <summary>
        /// Only these providers may be passed to LoginWithMicrosoftAccount for the office.
        /// </summary>
        IEnumerable<AuthenticationProvider> GetAllowedAuthenticationProviders(int officeId);

        /// <summary>
        /// keepLoggedIn tells whether the sign-in state is kept when the cache is cleared.
        /// </summary>
        Task ClearTokenCacheAsync(bool keepLoggedIn);

        /// <summary>
        /// Support accounts have some functions turned off, as IsCyritiaSupport says.
        /// </summary>
        bool IsSupportAccount(string username);

        Task<string> GetUserPrincipalName();
    }
}
