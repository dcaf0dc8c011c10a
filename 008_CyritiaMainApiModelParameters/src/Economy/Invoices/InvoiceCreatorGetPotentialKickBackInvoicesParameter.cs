/*
 * Pairs OFF_Id with INP_Id; both are plain ints with no validation.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceCreatorGetPotentialKickBackInvoicesParameter
	{
		public int OFF_Id { get; set; }
		public int INP_Id { get; set; }
	}
}
