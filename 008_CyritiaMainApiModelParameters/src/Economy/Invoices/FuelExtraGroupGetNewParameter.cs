/*
 * Carries only OFF_Id, which is left at 0 if the caller omits it.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class FuelExtraGroupGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
