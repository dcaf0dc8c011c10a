/*
 * Creates an invoice SalesLedgerTransactionItem from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface ISalesLedgerTransactionItemFactory
	{
		SalesLedgerTransactionItem Create(Cyritia.Main.Model.ReportData.Invoices.SalesLedgerTransactionItem model);
	}
}
