/*
 * Pairs OFF_Id with FEG_Id; neither setter validates its value.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class FuelExtraGroupGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int FEG_Id { get; set; }
	}
}
