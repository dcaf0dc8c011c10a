/*
 * Carries the ids, bar code and freight-bill flag for a wrong-location scan, plus an optional
 * position. Every id reads 0 and the flag reads false when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
	public class TerminalRegisterWrongLocationScanParameter
	{
		public int OFF_Id { get; set; }
		public int WLL_DEL_Id { get; set; }
		public int WLL_PAC_Id { get; set; }
		public int WLL_HUB_Id { get; set; }
		public int WLL_OFF_Id_Resource { get; set; }
		public int WLL_EMP_Id { get; set; }
		public int WLL_VHC_Id { get; set; }
		public int WLL_SCO_Id { get; set; }
		public string WLL_BarCode { get; set; }
		public bool WLL_FreightBillScan { get; set; }
		/// <summary>
		/// Latitude and Longitude are nullable, so a scan without a position can be sent as null
		/// instead of 0.
		/// </summary>
		public decimal? Latitude { get; set; }
		public decimal? Longitude { get; set; }
	}
}
