/*
 * Carries only OFF_Id, with no filter fields beside it.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceArchiveGetInvoicesAllParameter
	{
		public int OFF_Id { get; set; }
	}
}
