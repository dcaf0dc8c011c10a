/*
 * Pairs OFF_Id with SES_Id; both stay 0 if they are omitted.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int SES_Id { get; set; }
	}
}
