/*
 * Creates a supplier bill PriceObject from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills
{
	public interface IPriceObjectFactory
	{
		PriceObject Create(Cyritia.Main.Model.ReportData.SupplierBills.PriceObject model);
	}
}
