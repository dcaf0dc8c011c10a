/*
 * Pairs OFF_Id with IIR_Id; neither setter validates its value.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceInterestRateGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int IIR_Id { get; set; }
	}
}
