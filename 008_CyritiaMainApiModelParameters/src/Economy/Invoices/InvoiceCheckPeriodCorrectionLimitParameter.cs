/*
 * Holds OFF_Id, INP_Id and USR_Id, three plain ints that default to 0.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceCheckPeriodCorrectionLimitParameter
	{
		public int OFF_Id { get; set; }
		public int INP_Id { get; set; }
		public int USR_Id { get; set; }
	}
}
