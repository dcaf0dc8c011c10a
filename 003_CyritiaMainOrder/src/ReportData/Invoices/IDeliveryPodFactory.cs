/*
 * Creates an invoice DeliveryPod from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface IDeliveryPodFactory
	{
		DeliveryPod Create(Cyritia.Main.Model.ReportData.Invoices.DeliveryPod model);
	}
}
