/*
 * Pairs OFF_Id with CEG_Id; neither property checks its value when set.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class CurrencyExtraGroupGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int CEG_Id { get; set; }
	}
}
