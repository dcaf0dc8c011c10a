/*
 * Creates a DistanceProviderVersionTwo from routing attributes, a request sender and an OFF_Guid.
 */
namespace Cyritia.Main.GisProvider.Provider.MapNGuide
{
    public interface IDistanceProviderVersionTwoFactory
    {
        DistanceProviderVersionTwo Create(RoutingAttributes ra, IRequestSender _requestSender, string OFF_Guid);
    }
}
