/*
 * Pairs OFF_Id with CEG_Id as plain settable input with no validation.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class CurrencyExtraGroupDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int CEG_Id { get; set; }
	}
}
