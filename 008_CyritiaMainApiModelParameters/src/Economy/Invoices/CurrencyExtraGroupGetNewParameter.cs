using System.Text.Json.Serialization;
using static Cyritia.Main.Model.CarServiceDispatch;
using static Cyritia.Main.Model.Schedule;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	/// <summary>
	/// Request body that carries only the office id for fetching a new currency surcharge group
	/// template.
	/// </summary>
	public class CurrencyExtraGroupGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
