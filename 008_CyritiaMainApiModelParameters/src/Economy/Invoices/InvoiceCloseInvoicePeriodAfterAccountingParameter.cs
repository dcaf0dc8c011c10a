/*
 * Holds OFF_Id, INP_Id and USR_Id, each a plain settable int with no validation.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceCloseInvoicePeriodAfterAccountingParameter
	{
		public int OFF_Id { get; set; }
		public int INP_Id { get; set; }
		public int USR_Id { get; set; }
	}
}
