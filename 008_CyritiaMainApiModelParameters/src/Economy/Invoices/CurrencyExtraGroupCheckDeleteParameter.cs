/*
 * Pairs OFF_Id with CEG_Id; either value left out of the JSON stays 0.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class CurrencyExtraGroupCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int CEG_Id { get; set; }
	}
}
