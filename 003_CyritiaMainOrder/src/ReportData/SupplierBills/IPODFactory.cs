/*
 * Creates a supplier bill POD from a stored DeliveryPod model.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills
{
	public interface IPODFactory
	{
		POD Create(Cyritia.Main.Model.ReportData.SupplierBills.DeliveryPod model);
	}
}
