/*
 * Creates a HeaderDeliverOption for a given Header, an OFF_Id and a DEO_Id.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface IHeaderDeliverOptionFactory
	{
		HeaderDeliverOption Create(Header h, int OFF_Id, int DEO_Id);
	}
}
