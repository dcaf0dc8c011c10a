/*
 * Pairs OFF_Id with INI_Id as settable input with no checks.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceItemDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int INI_Id { get; set; }
	}
}
