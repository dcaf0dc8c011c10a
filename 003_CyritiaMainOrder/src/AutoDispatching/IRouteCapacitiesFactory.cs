/*
 * Contract for a parameterless factory method that returns RouteCapacities.
 */
namespace Cyritia.Main.Order.AutoDispatching
{
    public interface IRouteCapacitiesFactory
    {
        RouteCapacities Create();
    }
}
