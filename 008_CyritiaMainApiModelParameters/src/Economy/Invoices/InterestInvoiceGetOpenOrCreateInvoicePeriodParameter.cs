/*
 * Holds OFF_Id, USR_Id, REG_Id and a from and until LocalDate pair; both dates are non-nullable,
 * so an omitted one holds the type's default rather than null.
 */
using NodaTime;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceGetOpenOrCreateInvoicePeriodParameter
	{
		public int OFF_Id { get; set; }
		public int USR_Id { get; set; }
		public int REG_Id { get; set; }
		public LocalDate INP_InvoiceFromDate { get; set; }
		public LocalDate INP_InvoiceUntilDate { get; set; }
	}
}
