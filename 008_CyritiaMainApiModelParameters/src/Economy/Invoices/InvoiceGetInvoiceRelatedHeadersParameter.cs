/*
 * Pairs OFF_Id with INH_Id; both are plain ints, 0 when absent.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceGetInvoiceRelatedHeadersParameter
	{
		public int OFF_Id { get; set; }
		public int INH_Id { get; set; }
	}
}
