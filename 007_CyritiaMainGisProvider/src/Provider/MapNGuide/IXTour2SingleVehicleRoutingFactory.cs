/*
 * Creates an XTour2SingleVehicleRouting from routing attributes, a request sender and an OFF_Guid.
 */
namespace Cyritia.Main.GisProvider.Provider.MapNGuide
{
    public interface IXTour2SingleVehicleRoutingFactory
    {
        XTour2SingleVehicleRouting Create(RoutingAttributes ra, IRequestSender _requestSender, string OFF_Guid);
    }
}
