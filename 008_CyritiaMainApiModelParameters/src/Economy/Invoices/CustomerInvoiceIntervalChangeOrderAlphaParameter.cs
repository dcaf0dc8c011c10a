/*
 * Holds OFF_Id and a falling flag, false by default, for one request.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class CustomerInvoiceIntervalChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public bool falling { get; set; }
	}
}
