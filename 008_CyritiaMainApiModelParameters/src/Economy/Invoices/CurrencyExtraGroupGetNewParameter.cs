/*
 * Carries only OFF_Id; an absent value stays at the int default 0.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class CurrencyExtraGroupGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
