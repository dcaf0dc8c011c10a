/*
 * Pairs OFF_Id with SES_Id as plain input with no checks.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int SES_Id { get; set; }
	}
}
