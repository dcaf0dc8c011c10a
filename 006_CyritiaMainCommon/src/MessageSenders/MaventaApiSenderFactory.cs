/*
 * Builds a new MaventaApiSender for each set of client credentials and file path, passing along
 * the single logger held by the factory.
 */
namespace Cyritia.Main.Common.MessageSenders;

using Cyritia.Main.Utility;

public class MaventaApiSenderFactory : IMaventaApiSenderFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;

    public MaventaApiSenderFactory(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }

    public MaventaApiSender Create(string clientId, string clientKey, string filePath)
    {
        return new MaventaApiSender(_cyritiaLogger, clientId, clientKey, filePath);
    }
}
