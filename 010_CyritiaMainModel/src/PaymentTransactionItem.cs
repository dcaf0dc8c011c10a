/*
 * Describes one line of a payment transaction; the full constructor fills every field first and
 * then checks the reference that its item type needs.
 */
using Cyritia.Main.Model.Economy.Payment;
using System;

namespace Cyritia.Main.Model
{
	public class PaymentTransactionItem
	{
		public TransactionItem.TransactionItemType ItemType { get; set; }
		public int INH_Id { get; set; }
		public int POC_Id { get; set; }
		public int BAA_Id { get; set; }
		public int CUR_Id_Customer { get; set; }
		public decimal Amount_Standard { get; set; }
		public decimal? Amount_Customer { get; set; }
		public string Comment { get; set; }

		/// <summary>
		/// The parameterless constructor skips that check, so items made this way or filled through
		/// properties can hold zero ids.
		/// </summary>
		public PaymentTransactionItem()
		{

		}
		public PaymentTransactionItem(TransactionItem.TransactionItemType itemType, int INH_Id, int POC_Id, int BAA_Id, int CUR_Id_Customer, decimal amount_standard, decimal? amount_customer, string comment)
		{
			ItemType = itemType;
			this.INH_Id = INH_Id;
			this.POC_Id = POC_Id;
			this.BAA_Id = BAA_Id;
			this.CUR_Id_Customer = CUR_Id_Customer;
			Amount_Standard = amount_standard;
			Amount_Customer = amount_customer;
			Comment = comment;

			// Payment items need a BAA_Id and every other type needs an INH_Id; for example a
			// Payment with BAA_Id 0 throws ArgumentException even when INH_Id is set.
			if (ItemType == TransactionItem.TransactionItemType.Payment)
			{
				if (BAA_Id == 0)
					throw new ArgumentException("Bank account must be specified for items of type Payment");
			}
			else
			{
				if (INH_Id == 0)
					throw new ArgumentException("Invoice id must be specified for items that are not of type Payment");
			}
		}
	}
}
