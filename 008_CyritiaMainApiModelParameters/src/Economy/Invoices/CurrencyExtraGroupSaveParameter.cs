/*
 * Wraps one CurrencyExtraGroup in mod, which stays null if not supplied.
 */
using Cyritia.Main.Model;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	public class CurrencyExtraGroupSaveParameter
	{
		public CurrencyExtraGroup mod { get; set; }
	}
}
