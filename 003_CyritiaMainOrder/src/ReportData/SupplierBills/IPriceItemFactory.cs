/*
 * Creates a supplier bill PriceItem from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills
{
	public interface IPriceItemFactory
	{
		PriceItem Create(Model.ReportData.SupplierBills.PriceItem model);
	}
}
