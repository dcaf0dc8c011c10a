/*
 * Holds OFF_Id, IIR_Id and IIR_Active; an omitted IIR_Active reads as false.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceInterestRateSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int IIR_Id { get; set; }
		public bool IIR_Active { get; set; }
	}
}
