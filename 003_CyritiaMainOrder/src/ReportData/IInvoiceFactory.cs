/*
 * Creates Invoice report objects through a parameterless factory method.
 */
namespace Cyritia.Main.Order.ReportData
{
	public interface IInvoiceFactory
	{
		Invoice Create();
	}
}
