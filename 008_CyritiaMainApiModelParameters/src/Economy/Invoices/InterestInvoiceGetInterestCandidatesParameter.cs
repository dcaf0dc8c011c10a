/*
 * Holds OFF_Id and OnlyPaidInvoices, a flag that is false unless set.
 */
using System.Text.Json.Serialization;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceGetInterestCandidatesParameter
	{
		public int OFF_Id { get; set; }
		public bool OnlyPaidInvoices { get; set; }
	}
}
