/*
 * Holds the log, cache and logger once and passes them to a new PixieHttpSender for each office
 * id. Each sender then reads its office settings from the cache when it sends.
 */
namespace Cyritia.Main.Common.MessageSenders;

using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

public class PixieHttpSenderFactory : IPixieHttpSenderFactory
{
    private readonly IMessageProxyLog _serverMessageProxyLog;
    private readonly Common.ICache _cache;
    private readonly ICyritiaLogger _logger;

    public PixieHttpSenderFactory(IMessageProxyLog serverMessageProxyLog, Common.ICache cache, ICyritiaLogger logger)
    {
        _serverMessageProxyLog = serverMessageProxyLog;
        _cache = cache;
        _logger = logger;
    }

    public IPixieHttpSender Create(int OFF_Id)
    {
        return new PixieHttpSender(_serverMessageProxyLog, _cache, _logger, OFF_Id);
    }
}
