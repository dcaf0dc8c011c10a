/*
 * Holds OFF_Id, IIR_Id and Up; an absent Up equals an explicit false.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceInterestRateChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int IIR_Id { get; set; }
		public bool Up { get; set; }
	}
}
