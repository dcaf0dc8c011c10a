/*
 * Carries only OFF_Id, which is 0 unless it is set or deserialized.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class CustomerInvoiceIntervalGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
