/*
 * Creates an invoice DeliveryAttachment from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface IDeliveryAttachmentFactory
	{
		DeliveryAttachment Create(Cyritia.Main.Model.ReportData.Invoices.DeliveryAttachment model);
	}
}
