/*
 * Holds OFF_Id and a falling flag that is false unless set.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public bool falling { get; set; }
	}
}
