/*
 * Groups the items of one payment transaction with its date and the USR and REG ids; Items starts
 * as an empty list, never null.
 */
using NodaTime;
using Cyritia.Main.Model.Economy.Payment;
using System.Collections.Generic;

namespace Cyritia.Main.Model
{
	public class PaymentTransaction
	{
		public int SLT_Id { get; set; }
		public LocalDate SLT_Date { get; set; }
		public int USR_Id { get; set; }
		public int REG_Id { get; set; }
		public List<PaymentTransactionItem> Items { get; set; } = new();
	}
}
