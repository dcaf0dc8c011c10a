using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.MessageSenders;

/// <summary>
/// Creates SAP freight collaboration senders that share this factory's logger.
/// </summary>
public class SapBnfcApiSenderFactory : ISapBnfcApiSenderFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;

    public SapBnfcApiSenderFactory(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }

    public SapBnfcApiSender Create()
    {
        return new SapBnfcApiSender(_cyritiaLogger);
    }
}
