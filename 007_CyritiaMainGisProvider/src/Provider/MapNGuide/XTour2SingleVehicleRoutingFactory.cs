/*
 * Creates XTour2SingleVehicleRouting instances that share the logger injected into the factory,
 * while routing attributes, request sender and OFF_Guid are supplied per call.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide;
public class XTour2SingleVehicleRoutingFactory : IXTour2SingleVehicleRoutingFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;

    public XTour2SingleVehicleRoutingFactory(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }

    public XTour2SingleVehicleRouting Create(RoutingAttributes ra, IRequestSender _requestSender, string OFF_Guid)
    {
        return new XTour2SingleVehicleRouting(_cyritiaLogger, ra, _requestSender, OFF_Guid);
    }
}
