/*
 * Holds only SearchModes, numbered from 1, so default(SearchModes) is 0 and matches no member;
 * CustomerNo is 10 here but 7 in InvoiceReminder.SearchModes.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Economy.Invoices
{
	public class Invoice
	{
		public Invoice() { }

		#region SearchModes enum

		public enum SearchModes : int
		{
			  CustomerCode = 1
			, CustomerName = 2
			, INP_Id = 3
			, InvoiceNo = 4
			, DEL_Id = 5
			, FreightBillNo = 6
			, NoInterest = 7
			, NoReminder = 8
			, PeriodNo = 9,
			CustomerNo = 10,
			NoDelivery = 11,
			InvoicePeriodNumber = 12,
		}
		#endregion
	}
}
