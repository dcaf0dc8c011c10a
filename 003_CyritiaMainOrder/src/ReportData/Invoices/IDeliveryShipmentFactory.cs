/*
 * Creates an invoice DeliveryShipment from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface IDeliveryShipmentFactory
	{
		DeliveryShipment Create(Cyritia.Main.Model.ReportData.Invoices.DeliveryShipment model);
	}
}
