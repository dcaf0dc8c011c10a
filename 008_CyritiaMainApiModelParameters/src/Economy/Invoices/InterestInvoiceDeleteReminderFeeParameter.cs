/*
 * Pairs OFF_Id with IRF_Id; an omitted IRF_Id stays 0 rather than null.
 */
using System.Text.Json.Serialization;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InterestInvoiceDeleteReminderFeeParameter
	{
		public int OFF_Id { get; set; }
		public int IRF_Id { get; set; }
	}
}
