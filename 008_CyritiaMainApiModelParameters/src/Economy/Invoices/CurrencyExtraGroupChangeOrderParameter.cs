/*
 * Holds OFF_Id, CEG_Id and an Up flag; an omitted Up deserializes as false.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class CurrencyExtraGroupChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int CEG_Id { get; set; }
		public bool Up { get; set; }
	}
}
