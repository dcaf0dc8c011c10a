/*
 * Yields a DeliveryDeliveryOption in one of two ways: with no arguments, or bound to a parent
 * Delivery with an optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IDeliveryDeliveryOptionFactory
{
	DeliveryDeliveryOption Create();

	DeliveryDeliveryOption Create(Delivery parent, Model.Order.DeliveryDeliveryOption? model = null);
}
