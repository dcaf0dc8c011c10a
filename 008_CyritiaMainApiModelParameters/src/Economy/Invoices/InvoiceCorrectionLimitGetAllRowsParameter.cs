/*
 * Carries only OFF_Id, with no row or filter alongside it.
 */
using System.Text.Json.Serialization;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class InvoiceCorrectionLimitGetAllRowsParameter
	{
		public int OFF_Id { get; set; }
	}
}
