/*
 * Holds OFF_Id and activeOnly; activeOnly is false unless set.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceInterestRateSearchParameter
	{
		public int OFF_Id { get; set; }
		public bool activeOnly { get; set; }
	}
}
