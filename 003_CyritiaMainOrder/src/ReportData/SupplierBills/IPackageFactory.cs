/*
 * Creates a supplier bill Package from a stored DeliveryPackage model.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills
{
	public interface IPackageFactory
	{
		Package Create(Cyritia.Main.Model.ReportData.SupplierBills.DeliveryPackage model);
	}
}
