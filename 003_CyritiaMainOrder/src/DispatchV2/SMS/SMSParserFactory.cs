/*
 * Builds a new SMSParser on each call, passing it the shared cache and the sender factory.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.MessageSenders;

namespace Cyritia.Main.Order.DispatchV2.SMS;

public class SMSParserFactory : ISMSParserFactory
{
    private readonly Lazy<ISMSSenderFactory> _sMSSenderFactory;
    private readonly ICache _cache;

    public SMSParserFactory(Lazy<ISMSSenderFactory> sMSSenderFactory, ICache cache)
    {
        _sMSSenderFactory = sMSSenderFactory;
        _cache = cache;
    }

    public SMSParser Create()
    {
        // Value resolves the Lazy sender factory on the first call only; later calls reuse that
        // same instance.
        return new SMSParser(_sMSSenderFactory.Value, _cache);
    }
}
