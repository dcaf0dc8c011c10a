/*
 * Pairs OFF_Id with INI_Id; neither setter validates its value.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceItemGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int INI_Id { get; set; }
	}
}
