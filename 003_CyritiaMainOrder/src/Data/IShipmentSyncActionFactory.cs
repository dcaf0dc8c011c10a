/*
 * Yields a ShipmentSyncAction. A call to Create(parent) binds to the one-parameter overload,
 * because C# prefers the overload that needs no default arguments.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IShipmentSyncActionFactory
{
	ShipmentSyncAction Create(Delivery parent);
	ShipmentSyncAction Create(Delivery parent, Model.Order.ShipmentSyncAction? model = null);
}
