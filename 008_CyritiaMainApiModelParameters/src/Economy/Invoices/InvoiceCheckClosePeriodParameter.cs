/*
 * Pairs OFF_Id with INP_Id; either stays 0 when left out.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceCheckClosePeriodParameter
	{
		public int OFF_Id { get; set; }
		public int INP_Id { get; set; }
	}
}
