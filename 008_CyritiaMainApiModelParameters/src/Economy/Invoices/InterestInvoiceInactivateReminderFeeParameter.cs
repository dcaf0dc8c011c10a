/*
 * Pairs OFF_Id with IRF_Id; IRF_Id is a plain int, 0 when absent.
 */
using System.Text.Json.Serialization;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceInactivateReminderFeeParameter
	{
		public int OFF_Id { get; set; }
		public int IRF_Id { get; set; }
	}
}
