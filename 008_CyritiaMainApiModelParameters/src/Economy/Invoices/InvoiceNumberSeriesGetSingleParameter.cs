/*
 * Pairs OFF_Id with INS_Id; neither setter validates its value.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceNumberSeriesGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int INS_Id { get; set; }
	}
}
