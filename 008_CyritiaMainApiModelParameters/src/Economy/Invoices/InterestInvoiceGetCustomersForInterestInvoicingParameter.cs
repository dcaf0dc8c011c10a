/*
 * Holds OFF_Id, REG_Id, an UntilDate and a MinimumTotalInterestValue; UntilDate is a non-nullable
 * LocalDate, so it holds a value even when not sent.
 */
using NodaTime;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceGetCustomersForInterestInvoicingParameter
	{
		public int OFF_Id { get; set; }
		public LocalDate UntilDate { get; set; }
		public decimal MinimumTotalInterestValue { get; set; }
		public int REG_Id { get; set; }
	}
}
