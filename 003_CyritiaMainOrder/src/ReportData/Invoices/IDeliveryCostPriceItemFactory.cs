/*
 * Creates an invoice DeliveryCostPriceItem from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface IDeliveryCostPriceItemFactory
	{
		DeliveryCostPriceItem Create(Cyritia.Main.Model.ReportData.Invoices.DeliveryCostPriceItem model);
	}
}
