/*
 * Yields a DeliveryProduct. Note that the optional model parameter's type is
 * Model.Order.DeliveryDeliveryProduct.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IDeliveryProductFactory
{
	DeliveryProduct Create();

	DeliveryProduct Create(Delivery parent, Model.Order.DeliveryDeliveryProduct? model = null);
}
