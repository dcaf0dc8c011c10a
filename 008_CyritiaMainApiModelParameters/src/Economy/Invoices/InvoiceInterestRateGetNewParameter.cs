using System.Text.Json.Serialization;
using static Cyritia.Main.Model.CarServiceDispatch;
using static Cyritia.Main.Model.Schedule;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices
{
	/// <summary>
	/// Carries only the office id for fetching a new interest rate template.
	/// </summary>
	public class InvoiceInterestRateGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
