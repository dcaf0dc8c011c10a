/*
 * Holds OFF_Id, USR_Id, IPT_Id, REG_Id and a from and until date.
 */
using System.Text.Json.Serialization;
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceCreatorCreateInvoicePeriodParameter
	{
		public int OFF_Id { get; set; }
		public int USR_Id { get; set; }
		public int IPT_Id { get; set; }
		public int REG_Id { get; set; }
		/// <summary>
		/// Only the from date is nullable; the until date always holds a LocalDate.
		/// </summary>
		public LocalDate? INP_InvoiceFromDate { get; set; }
		public LocalDate INP_InvoiceUntilDate { get; set; }
	}
}
