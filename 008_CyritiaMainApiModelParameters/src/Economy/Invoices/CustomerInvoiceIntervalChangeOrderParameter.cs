/*
 * Holds OFF_Id, CII_Id and Up; an absent Up reads the same as an explicit false.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class CustomerInvoiceIntervalChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int CII_Id { get; set; }
		public bool Up { get; set; }
	}
}
