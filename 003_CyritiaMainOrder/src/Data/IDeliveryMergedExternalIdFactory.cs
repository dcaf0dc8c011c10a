/*
 * Yields a DeliveryMergedExternalId, either parameterless or bound to a parent Delivery with an
 * optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IDeliveryMergedExternalIdFactory
{
	DeliveryMergedExternalId Create();

	DeliveryMergedExternalId Create(Delivery parent, Model.Order.DeliveryMergedExternalId? model = null);
}
