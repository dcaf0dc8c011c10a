/*
 * Creates a supplier bill Header from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills
{
	public interface IHeaderFactory
	{
		Header Create(Cyritia.Main.Model.ReportData.SupplierBills.Header model);
	}
}
