/*
 * Holds OFF_Id, RPT_Id, REG_Id and a from and until date.
 */
using System.Text.Json.Serialization;
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceCreatorGetReferencePricingUnitInvoiceCustomersParameter
	{
		public int OFF_Id { get; set; }
		public int RPT_Id { get; set; }
		/// <summary>
		/// fromDate may be null, while UntilDate always holds a LocalDate.
		/// </summary>
		public LocalDate? fromDate { get; set; }
		public LocalDate UntilDate { get; set; }
		public int REG_Id { get; set; }
	}
}
