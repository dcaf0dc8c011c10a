using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.MessageSenders;

/// <summary>
/// Sender for the SAP business network freight collaboration API. Its factory takes no
/// arguments, so the sender holds only the shared logger.
/// </summary>
public class SapBnfcApiSender
{
    protected readonly ICyritiaLogger _cyritiaLogger;

    public SapBnfcApiSender(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }
}
