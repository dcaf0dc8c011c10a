/*
 * Holds OFF_Id, REG_Id, a date range and a WithDirectExpenseOnly flag.
 */
using NodaTime;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceCreatorGetInvoiceCustomers3Parameter
	{
		public int OFF_Id { get; set; }
		/// <summary>
		/// InvoiceFromDate may be null, while InvoiceUntilDate always carries a value.
		/// </summary>
		public LocalDate? InvoiceFromDate { get; set; }
		public LocalDate InvoiceUntilDate { get; set; }
		public int REG_Id { get; set; }
		public bool WithDirectExpenseOnly { get; set; }
	}
}
