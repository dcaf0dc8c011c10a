/*
 * Creates a supplier bill Delivery from its stored model and the given Header.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills
{
	public interface IDeliveryFactory
	{
		Delivery Create(Model.ReportData.SupplierBills.Delivery model, Header hdr);
	}
}
