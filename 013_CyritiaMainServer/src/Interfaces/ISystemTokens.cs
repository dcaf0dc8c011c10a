/*
 * Declares a parameterless read of the cloud API token data.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces;

public interface ISystemTokens
{
    CloudApiTokenData GetCyritiaCloudApisToken();
}
