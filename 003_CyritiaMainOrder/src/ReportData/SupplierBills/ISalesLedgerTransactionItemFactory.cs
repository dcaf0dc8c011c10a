/*
 * Creates a supplier bill SalesLedgerTransactionItem from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills
{
	public interface ISalesLedgerTransactionItemFactory
	{
		SalesLedgerTransactionItem Create(Model.ReportData.SupplierBills.SalesLedgerTransactionItem model);
	}
}
