/*
 * Only a parented form exists: it takes a Delivery and an optional Model.Order.DeliveryLog.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IDeliveryLogFactory
{
	DeliveryLog Create(Delivery delivery, Model.Order.DeliveryLog? model = null);
}
