/*
 * Creates an invoice DeliveryAddService from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface IDeliveryAddServiceFactory
	{
		DeliveryAddService Create(Cyritia.Main.Model.ReportData.Invoices.DeliveryAddService model);
	}
}
