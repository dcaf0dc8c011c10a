/*
 * Builds a RoutePlanRoute from a Route, from a Shipment, or with no input.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.AutoDispatching
{
    public interface IRoutePlanRouteFactory
    {
        RoutePlanRoute Create(Route r);
        RoutePlanRoute Create(Shipment shi);
        RoutePlanRoute Create();
    }
}
