/*
 * Pairs OFF_Id with INS_Id as settable input with no checks.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceNumberSeriesDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int INS_Id { get; set; }
	}
}
