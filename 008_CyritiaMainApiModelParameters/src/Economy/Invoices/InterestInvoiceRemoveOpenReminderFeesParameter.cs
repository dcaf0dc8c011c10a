/*
 * Carries only OFF_Id, with no id or flag to narrow the request.
 */
using System.Text.Json.Serialization;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceRemoveOpenReminderFeesParameter
	{
		public int OFF_Id { get; set; }
	}
}
