/*
 * Creates invoice headers, either empty or from the stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface IHeaderFactory
	{
		Cyritia.Main.Order.ReportData.Invoices.Header Create(Cyritia.Main.Model.ReportData.Invoices.Header model);
		Cyritia.Main.Order.ReportData.Invoices.Header Create();
	}
}
