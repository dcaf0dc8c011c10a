/*
 * Creates SupplierBill report objects through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData
{
	public interface ISupplierBillFactory
	{
		SupplierBill Create();
	}
}
