/*
 * Holds only the reminder SearchModes, numbered 1 to 8, so the default value 0 names no mode.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Economy.Invoices
{
	public class InvoiceReminder
	{
		public InvoiceReminder() { }

		#region SearchModes enum

		public enum SearchModes : int
		{
			CustomerCode = 1
			, CustomerName = 2
			, IRO_Id = 3
			, InvoiceNo = 4
			, DEL_Id = 5
			, FreightBillNo = 6,
			CustomerNo = 7,
			DeliveryNo = 8,
		}
		#endregion
	}
}
