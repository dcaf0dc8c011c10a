/*
 * Holds OFF_Id, SES_Id and Up; an absent Up equals an explicit false.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int SES_Id { get; set; }
		public bool Up { get; set; }
	}
}
