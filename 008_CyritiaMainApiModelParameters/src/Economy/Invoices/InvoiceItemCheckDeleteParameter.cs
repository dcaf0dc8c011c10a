/*
 * Pairs OFF_Id with INI_Id; both stay 0 if omitted.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceItemCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int INI_Id { get; set; }
	}
}
