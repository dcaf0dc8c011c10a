/*
 * Creates invoice AccountingRow instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface IAccountingRowFactory
	{
		Order.ReportData.Invoices.AccountingRow Create();
	}
}
