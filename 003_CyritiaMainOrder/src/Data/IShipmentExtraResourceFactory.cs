/*
 * Yields a ShipmentExtraResource. Its parent is a Shipment, not a Delivery.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IShipmentExtraResourceFactory
{
	ShipmentExtraResource Create();

	ShipmentExtraResource Create(Shipment parent, Model.Order.ShipmentExtraResource? model = null);
}
