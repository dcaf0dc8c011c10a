/*
 * Pairs OFF_Id with FEG_Id as settable input with no checks.
 */
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class FuelExtraGroupDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int FEG_Id { get; set; }
	}
}
