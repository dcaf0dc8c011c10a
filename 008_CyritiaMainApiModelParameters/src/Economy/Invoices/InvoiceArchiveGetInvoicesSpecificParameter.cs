/*
 * Pairs OFF_Id with an InvoiceNumber held as an int, not a string.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceArchiveGetInvoicesSpecificParameter
	{
		public int OFF_Id { get; set; }
		public int InvoiceNumber { get; set; }
	}
}
