/*
 * Holds an OFF_Id and a falling flag as one request's input, with no logic.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class CurrencyExtraGroupChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public bool falling { get; set; }
	}
}
