/*
 * Yields a DeliveryInvoiceInformation, either parameterless or bound to a parent Delivery with an
 * optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IDeliveryInvoiceInformationFactory
{
	DeliveryInvoiceInformation Create();

	DeliveryInvoiceInformation Create(Delivery parent, Model.Order.DeliveryInvoiceInformation? model = null);
}
