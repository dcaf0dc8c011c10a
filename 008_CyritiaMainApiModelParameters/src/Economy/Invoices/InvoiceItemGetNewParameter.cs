/*
 * Carries only OFF_Id, which is 0 unless the caller sets it.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceItemGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
