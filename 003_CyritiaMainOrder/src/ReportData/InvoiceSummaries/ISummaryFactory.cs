/*
 * Creates an invoice Summary from an OFF_Id and a CUS_Id.
 */
namespace Cyritia.Main.Order.ReportData.InvoiceSummaries
{
	public interface ISummaryFactory
	{
		Summary Create(int OFF_Id, int CUS_Id);
	}
}
