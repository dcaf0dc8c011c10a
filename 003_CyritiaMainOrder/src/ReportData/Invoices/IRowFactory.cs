/*
 * Creates an invoice Row from a stored HeaderRow model.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface IRowFactory
	{
		Row Create(Cyritia.Main.Model.ReportData.Invoices.HeaderRow model);
	}
}
