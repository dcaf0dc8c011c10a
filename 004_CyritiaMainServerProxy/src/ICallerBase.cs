/*
 * Declares the caller each proxy class receives: a synchronous generic RestCall taking a route and
 * a parameter object, plus members for credentials, cancellation and Azure AD sign-in through
 * MSAL. The proxies shown use only RestCall.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Identity.Client;

namespace Cyritia.Main.ServerProxy;

public interface ICallerBase
{
    public void ClearCyritiaJwtTokenForApi();
    public void ResetCancellationToken();
    public string GetInstanceName();
    string JsonConvertSerializeObject(object value);
    /// <summary>
    /// callingMethod defaults to null, so the explicit nulls in the proxies behave the same as
    /// omitting it.
    /// </summary>
    public T RestCall<T>(string path, object param, System.Reflection.MethodBase callingMethod = null);
    public Task<bool> GetAzureADTokenUsingDeviceTokenLoginAsync(int OFF_Id, string USR_UserId, IPublicClientApplication app, CancellationTokenSource cts, Func<DeviceCodeResult, Task> dcr);
    public Task<bool> GetAzureADTokenInterativelyOrFromTokenCacheAsync(int OFF_Id, string USR_UserId, IPublicClientApplication app, CancellationTokenSource cts);
    public void SetUserInfoForApi(string username, string password, int OFF_Id);
    public Task ClearAzureToken(bool keepLoggedIn);
}
