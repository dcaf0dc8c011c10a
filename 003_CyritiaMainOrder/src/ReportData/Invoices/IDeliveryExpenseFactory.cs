/*
 * Creates an invoice DeliveryExpense from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface IDeliveryExpenseFactory
	{
		DeliveryExpense Create(Cyritia.Main.Model.ReportData.Invoices.DeliveryExpense model);
	}
}
