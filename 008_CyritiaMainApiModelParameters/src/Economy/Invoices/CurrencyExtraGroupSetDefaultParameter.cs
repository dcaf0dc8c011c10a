/*
 * Pairs OFF_Id with CEG_Id and carries no flag or other data.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class CurrencyExtraGroupSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int CEG_Id { get; set; }
	}
}
