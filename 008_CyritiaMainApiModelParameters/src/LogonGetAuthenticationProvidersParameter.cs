namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for getting the authentication providers.
/// </summary>
public class LogonGetAuthenticationProvidersParameter
{
}
