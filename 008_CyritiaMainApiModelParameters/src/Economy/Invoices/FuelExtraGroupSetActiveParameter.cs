/*
 * Holds OFF_Id, FEG_Id and FEG_Active; an omitted FEG_Active reads as false.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class FuelExtraGroupSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int FEG_Id { get; set; }
		public bool FEG_Active { get; set; }
	}
}
