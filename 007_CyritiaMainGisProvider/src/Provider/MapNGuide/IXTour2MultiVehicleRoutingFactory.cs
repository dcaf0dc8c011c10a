/*
 * Creates an XTour2MultiVehicleRouting for a GIS provider, routing attributes, a request sender
 * and an OFF_Guid.
 */
namespace Cyritia.Main.GisProvider.Provider.MapNGuide
{
    public interface IXTour2MultiVehicleRoutingFactory
    {
        XTour2MultiVehicleRouting Create(Model.Tables.GIP_GISProvider GIP_Id, RoutingAttributes ra, IRequestSender _requestSender, string OFF_Guid);
    }
}
