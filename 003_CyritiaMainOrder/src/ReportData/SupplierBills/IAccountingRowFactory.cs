/*
 * Creates supplier bill AccountingRow instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills
{
	public interface IAccountingRowFactory
	{
		AccountingRow Create();
	}
}
