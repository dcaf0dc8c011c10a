/*
 * Holds OFF_Id, INS_Id and Up; an absent Up equals an explicit false.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceNumberSeriesChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int INS_Id { get; set; }
		public bool Up { get; set; }
	}
}
