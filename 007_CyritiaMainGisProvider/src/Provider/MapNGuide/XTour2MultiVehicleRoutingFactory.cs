/*
 * Creates a new XTour2MultiVehicleRouting on each call, supplying the logger given to the factory
 * and passing the other arguments on unchanged; the new instance's constructor configures and
 * initialises the supplied request sender.
 */
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide
{
    public class XTour2MultiVehicleRoutingFactory : IXTour2MultiVehicleRoutingFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;

        public XTour2MultiVehicleRoutingFactory(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }

        public XTour2MultiVehicleRouting Create(
            Model.Tables.GIP_GISProvider GIP_Id,
            RoutingAttributes ra,
            IRequestSender _requestSender,string OFF_Guid)
        {
            return new XTour2MultiVehicleRouting(_cyritiaLogger, GIP_Id, ra, _requestSender, OFF_Guid);
        }
    }
}
