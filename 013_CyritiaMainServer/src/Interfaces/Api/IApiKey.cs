using Cyritia.Main.Model.Api;

namespace Cyritia.Main.Server.Interfaces.Api;

/// <summary>
/// Checks API keys.
/// </summary>
public interface IApiKey
{
    /// <summary>
    /// Verifies an api key
    /// </summary>
    /// <param name="apiKey"></param>
    /// <returns></returns>
    ApiKey VerifyApiKey(string apiKey);
}
