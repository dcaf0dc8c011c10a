/*
 * Pairs OFF_Id with IIR_Id as settable input with no checks.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceInterestRateDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int IIR_Id { get; set; }
	}
}
