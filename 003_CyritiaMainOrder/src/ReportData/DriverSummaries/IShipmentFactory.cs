/*
 * Creates driver summary shipments, either empty or from a stored model.
 */
namespace Cyritia.Main.Order.ReportData.DriverSummaries
{
	public interface IShipmentFactory
	{
		Shipment Create();
		Shipment Create(Cyritia.Main.Model.DriverSummary.Shipment model);
	}
}
