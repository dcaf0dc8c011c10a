/*
 * Yields a HomeDeliveryInformation, either parameterless or bound to a parent Delivery with an
 * optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IHomeDeliveryInformationFactory
{
	HomeDeliveryInformation Create();

	HomeDeliveryInformation Create(Delivery parent, Model.Order.HomeDeliveryInformation? model = null);
}
