/*
 * Holds OFF_Id, CEG_Id and CEG_Active; an omitted CEG_Active reads as false, not as unset.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class CurrencyExtraGroupSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int CEG_Id { get; set; }
		public bool CEG_Active { get; set; }
	}
}
