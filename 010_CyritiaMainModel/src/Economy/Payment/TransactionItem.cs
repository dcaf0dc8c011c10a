/*
 * Holds TransactionItemType; Receivable is 0, so an unassigned value reads as Receivable.
 */
namespace Cyritia.Main.Model.Economy.Payment
{
	public class TransactionItem
	{
		public TransactionItem() { }

		#region TransactionItemType enum

		public enum TransactionItemType : int
		{
			Receivable = 0,
			Advance = 1,
			Depreciation = 2,
			Payment = 3,
			BankFee = 4,
			ExchangeLoss = 5
		}
		#endregion
	}
}
