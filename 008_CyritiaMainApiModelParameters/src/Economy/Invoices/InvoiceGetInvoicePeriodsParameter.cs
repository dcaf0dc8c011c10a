/*
 * Holds OFF_Id, REG_Id, IPT_Id and a LatestOnly flag that is false unless set.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceGetInvoicePeriodsParameter
	{
		public int OFF_Id { get; set; }
		public int REG_Id { get; set; }
		public int IPT_Id { get; set; }
		public bool LatestOnly { get; set; }
	}
}
