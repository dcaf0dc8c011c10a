/*
 * Creates IAccountingRowHelper instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface IAccountingRowHelperFactory
	{
		IAccountingRowHelper Create();
	}
}
