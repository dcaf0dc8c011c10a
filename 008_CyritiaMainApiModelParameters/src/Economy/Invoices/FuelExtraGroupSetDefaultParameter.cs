/*
 * Pairs OFF_Id with FEG_Id and carries nothing else.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class FuelExtraGroupSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int FEG_Id { get; set; }
	}
}
