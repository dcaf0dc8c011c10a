/*
 * Yields a Shipment, either parameterless or bound to a parent Delivery with an optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IShipmentFactory
{
	Shipment Create();

	Shipment Create(Delivery parent, Model.Order.Shipment? model = null);
}
