namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for getting the authentication configuration.
/// </summary>
public class LogonGetAuthenticationConfigurationParameter
{
}
