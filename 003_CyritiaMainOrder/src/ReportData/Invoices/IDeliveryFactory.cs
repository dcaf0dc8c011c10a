/*
 * Creates an invoice Delivery from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface IDeliveryFactory
	{
		Delivery Create(Cyritia.Main.Model.ReportData.Invoices.Delivery model);
	}
}
