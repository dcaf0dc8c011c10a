/*
 * Only a parented form exists, taking a Delivery and an optional
 * Model.Order.DeliverySupplierBillInformation.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IDeliverySupplierBillInformationFactory
{
	DeliverySupplierBillInformation Create(Delivery parent, Model.Order.DeliverySupplierBillInformation? model = null);
}
