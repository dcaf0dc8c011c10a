/*
 * Holds OFF_Id, INI_Id and Up; an absent Up equals an explicit false.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceItemChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int INI_Id { get; set; }
		public bool Up { get; set; }
	}
}
