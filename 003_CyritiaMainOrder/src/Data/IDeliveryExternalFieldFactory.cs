/*
 * Yields a DeliveryExternalField, either parameterless or bound to a parent Delivery with an
 * optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IDeliveryExternalFieldFactory
{
	DeliveryExternalField Create();

	DeliveryExternalField Create(Delivery parent, Model.Order.DeliveryExternalField? model = null);
}
