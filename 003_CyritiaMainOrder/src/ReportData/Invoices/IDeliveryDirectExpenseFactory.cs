/*
 * Creates an invoice DeliveryDirectExpense from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface IDeliveryDirectExpenseFactory
	{
		DeliveryDirectExpense Create(Cyritia.Main.Model.ReportData.Invoices.DeliveryDirectExpense model);
	}
}
