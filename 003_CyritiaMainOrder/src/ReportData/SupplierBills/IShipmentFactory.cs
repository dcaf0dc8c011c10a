/*
 * Creates supplier bill shipments, either empty or from a stored model.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills
{
	public interface IShipmentFactory
	{
		Shipment Create();
		Shipment Create(Cyritia.Main.Model.ReportData.SupplierBills.Shipment model);
	}
}
