/*
 * Pairs OFF_Id with FEG_Id; both stay 0 when absent from the input.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class FuelExtraGroupCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int FEG_Id { get; set; }
	}
}
