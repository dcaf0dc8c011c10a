/*
 * Pairs OFF_Id with IRF_Id; IRF_Id is 0, not null, when left out.
 */
using System.Text.Json.Serialization;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceRestoreReminderFeeParameter
	{
		public int OFF_Id { get; set; }
		public int IRF_Id { get; set; }
	}
}
