/*
 * Pairs OFF_Id with IIR_Id; both stay 0 if omitted.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceInterestRateCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int IIR_Id { get; set; }
	}
}
