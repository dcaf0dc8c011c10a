/*
 * Holds OFF_Id and ShowInactive; ShowInactive is false unless the caller sets it.
 */
using System.Text.Json.Serialization;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceGetPendingInterestParameter
	{
		public int OFF_Id { get; set; }
		public bool ShowInactive { get; set; }
	}
}
