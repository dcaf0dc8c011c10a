/*
 * Holds OFF_Id, INH_Id and IRT_Id, three plain ints that default to 0.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceGetReportForInvoiceParameter
	{
		public int OFF_Id { get; set; }
		public int INH_Id { get; set; }
		public int IRT_Id { get; set; }
	}
}
