/*
 * Creates a V2 CombinedTransportProvider from routing attributes, a request sender and an
 * OFF_Guid.
 */
namespace Cyritia.Main.GisProvider.Provider.MapNGuide
{
    public interface ICombinedTransportProviderFactory
    {
        V2.CombinedTransportProvider Create(RoutingAttributes ra, IRequestSender _requestSender, string OFF_Guid);
    }
}
