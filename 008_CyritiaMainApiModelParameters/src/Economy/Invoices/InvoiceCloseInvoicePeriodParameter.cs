/*
 * Holds four int ids and IPT_Name; IPT_Name is a string, so unlike the ints it is null when
 * omitted.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceCloseInvoicePeriodParameter
	{
		public int OFF_Id { get; set; }
		public int INP_Id { get; set; }
		public int ASC_Id { get; set; }
		public int USR_Id { get; set; }
		public string IPT_Name { get; set; }
	}
}
