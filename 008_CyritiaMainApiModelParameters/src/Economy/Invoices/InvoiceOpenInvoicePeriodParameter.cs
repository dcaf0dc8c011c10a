/*
 * Holds OFF_Id, INP_Id and USR_Id, each a plain int that defaults to 0.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceOpenInvoicePeriodParameter
	{
		public int OFF_Id { get; set; }
		public int INP_Id { get; set; }
		public int USR_Id { get; set; }
	}
}
