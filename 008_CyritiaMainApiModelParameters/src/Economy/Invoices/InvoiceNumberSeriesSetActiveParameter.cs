/*
 * Holds OFF_Id, INS_Id and INS_Active; an omitted INS_Active reads as false.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceNumberSeriesSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int INS_Id { get; set; }
		public bool INS_Active { get; set; }
	}
}
