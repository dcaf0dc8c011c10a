/*
 * Pairs OFF_Id with INS_Id; both stay 0 if omitted.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceNumberSeriesCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int INS_Id { get; set; }
	}
}
