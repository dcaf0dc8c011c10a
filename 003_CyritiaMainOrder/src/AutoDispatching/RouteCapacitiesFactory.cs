/*
 * Creates a new RouteCapacities per call, all sharing the injected data source; each starts with
 * empty capacities until SetRouteCapacities is called.
 */
namespace Cyritia.Main.Order.AutoDispatching
{
    using Server.Interfaces.Orders;

    public class RouteCapacitiesFactory : IRouteCapacitiesFactory
    {
        private readonly IAutoDispatch _autoDispatchDataSource;
    
        public RouteCapacitiesFactory(IAutoDispatch autoDispatchDataSource)
        {
            _autoDispatchDataSource = autoDispatchDataSource;
        }

        public RouteCapacities Create()
        {
            return new RouteCapacities(_autoDispatchDataSource);
        }
    }
}
