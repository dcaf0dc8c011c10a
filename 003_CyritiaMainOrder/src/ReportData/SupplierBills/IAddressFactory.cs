/*
 * Creates a supplier bill Address from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills
{
	public interface IAddressFactory
	{
		Address Create(Cyritia.Main.Model.ReportData.SupplierBills.Address model);
	}
}
