/*
 * Creates an invoice DeliveryPriceItem from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface IDeliveryPriceItemFactory
	{
		DeliveryPriceItem Create(Cyritia.Main.Model.ReportData.Invoices.DeliveryPriceItem model);
	}
}
