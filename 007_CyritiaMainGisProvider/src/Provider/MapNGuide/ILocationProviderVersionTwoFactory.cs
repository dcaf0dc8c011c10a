/*
 * Creates a LocationProviderVersionTwo from routing attributes and a request sender.
 */
namespace Cyritia.Main.GisProvider.Provider.MapNGuide
{
    public interface ILocationProviderVersionTwoFactory
    {
        LocationProviderVersionTwo Create(RoutingAttributes ra, IRequestSender _requestSender);
    }
}
