/*
 * Creates supplier bill AccountingRowHelper instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills
{
	public interface IAccountingRowHelperFactory
	{
		AccountingRowHelper Create();
	}
}
