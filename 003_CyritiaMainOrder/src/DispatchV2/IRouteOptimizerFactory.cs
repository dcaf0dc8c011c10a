/*
 * Declares one parameterless Create method that returns a RouteOptimizer.
 */
namespace Cyritia.Main.Order.DispatchV2;

public interface IRouteOptimizerFactory
{
	RouteOptimizer Create();
}
