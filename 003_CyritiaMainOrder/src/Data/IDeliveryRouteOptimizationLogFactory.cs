/*
 * Yields a DeliveryRouteOptimizationLog, either with no arguments or bound to a parent Delivery
 * with an optional stored model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IDeliveryRouteOptimizationLogFactory
{

	DeliveryRouteOptimizationLog Create();

	DeliveryRouteOptimizationLog Create(Delivery parent, Model.Order.DeliveryRouteOptimizationLog? model = null);
}
