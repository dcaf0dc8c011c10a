/*
 * Holds OFF_Id and onlyPaidInvoices; the flag is false unless the caller sets it.
 */
using System.Text.Json.Serialization;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceCreateReminderFeesParameter
	{
		public int OFF_Id { get; set; }
		public bool onlyPaidInvoices { get; set; }
	}
}
