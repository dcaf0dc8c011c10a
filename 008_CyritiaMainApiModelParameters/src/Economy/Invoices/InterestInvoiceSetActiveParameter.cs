/*
 * Holds OFF_Id, SES_Id and SES_Active; an omitted SES_Active reads as false.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int SES_Id { get; set; }
		public bool SES_Active { get; set; }
	}
}
