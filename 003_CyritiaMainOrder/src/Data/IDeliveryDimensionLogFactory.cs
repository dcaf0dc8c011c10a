/*
 * Yields a DeliveryDimensionLog, either parameterless or bound to a parent Delivery with an
 * optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IDeliveryDimensionLogFactory
{
	DeliveryDimensionLog Create();

	DeliveryDimensionLog Create(Delivery parent, Model.Order.DeliveryDimensionLog? model = null);
}
