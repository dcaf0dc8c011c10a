/*
 * Pairs OFF_Id with INP_Id as settable input with no checks.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceGetPeriodInvoicesParameter
	{
		public int OFF_Id { get; set; }
		public int INP_Id { get; set; }
	}
}
