/*
 * Pairs OFF_Id with IIR_Id and carries nothing else.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceInterestRateSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int IIR_Id { get; set; }
	}
}
