/*
 * Yields a DeliveryReceiptInformation, either parameterless or bound to a parent Delivery with an
 * optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IDeliveryReceiptInformationFactory
{
	DeliveryReceiptInformation Create();

	DeliveryReceiptInformation Create(Delivery parent, Model.Order.DeliveryReceiptInformation? model = null);
}
