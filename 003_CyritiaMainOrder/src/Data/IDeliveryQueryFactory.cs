/*
 * Yields a DeliveryQuery, either parameterless or bound to a parent Delivery with an optional
 * model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IDeliveryQueryFactory
{
	DeliveryQuery Create();

	DeliveryQuery Create(Delivery parent, Model.Order.DeliveryQuery? model = null);
}
