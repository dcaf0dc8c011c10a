/*
 * Creates an invoice DeliveryPackage from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface IDeliveryPackageFactory
	{
		DeliveryPackage Create(Cyritia.Main.Model.ReportData.Invoices.DeliveryPackage model);
	}
}
