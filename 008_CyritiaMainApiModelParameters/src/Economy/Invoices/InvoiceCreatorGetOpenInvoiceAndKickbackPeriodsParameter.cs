/*
 * Pairs OFF_Id with REG_Id; both default to 0 when absent.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceCreatorGetOpenInvoiceAndKickbackPeriodsParameter
	{
		public int OFF_Id { get; set; }
		public int REG_Id { get; set; }
	}
}
