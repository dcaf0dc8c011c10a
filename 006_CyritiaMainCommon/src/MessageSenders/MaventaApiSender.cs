using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.MessageSenders;

/// <summary>
/// E-invoicing sender bound to one company's client id and key and to the invoice file to send,
/// as its factory creates it. The logger is shared through the factory.
/// </summary>
public class MaventaApiSender
{
    protected readonly ICyritiaLogger _cyritiaLogger;
    private readonly string _clientId;
    private readonly string _clientKey;
    private readonly string _filePath;

    public MaventaApiSender(ICyritiaLogger cyritiaLogger, string clientId, string clientKey, string filePath)
    {
        _cyritiaLogger = cyritiaLogger;
        _clientId = clientId;
        _clientKey = clientKey;
        _filePath = filePath;
    }
}
