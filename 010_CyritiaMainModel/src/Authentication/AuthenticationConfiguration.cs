/*
 * Plain configuration shapes: an AuthenticationProvider value paired with an Azure settings object
 * that holds the tenant id and the app registration token as strings.
 */
using Cyritia.Main.Utility;
using NodaTime;
using Cyritia.Main.AdjustedTime;

namespace Cyritia.Main.Model.Authentication
{
    public class AuthenticationConfiguration
    {
        public AuthenticationProvider AuthenticationProviders { get; set; }
        public AzureAuthenticationConfiguration AzureConfiguration { get; set; }
    }

    public class AzureAuthenticationConfiguration
    {
        public string SYS_AzureAppRegistrationToken { get; set; }
        public string SYS_AzureTenantId { get; set; }
    }
}
