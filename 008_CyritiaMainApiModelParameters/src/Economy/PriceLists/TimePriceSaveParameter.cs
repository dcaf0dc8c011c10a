namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a timePriceSave parameter.
	/// </summary>
	public class TimePriceSaveParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the PCC_Id.
		/// </summary>
		public int PCC_Id { get; set; }
		/// <summary>
		/// Represents the PVT_Id.
		/// </summary>
		public int PVT_Id { get; set; }
		/// <summary>
		/// Represents the PTP_Scale.
		/// </summary>
		public bool PTP_Scale { get; set; }
		/// <summary>
		/// Represents the PTP_StartedUnits.
		/// </summary>
		public bool PTP_StartedUnits { get; set; }
		/// <summary>
		/// Represents the PTP_UnitMinutes.
		/// </summary>
		public decimal PTP_UnitMinutes { get; set; }
		/// <summary>
		/// Represents the PTP_UnitPrice.
		/// </summary>
		public object PTP_UnitPrice { get; set; }
		/// <summary>
		/// Represents the PTP_UnitPriceResource.
		/// </summary>
		public object PTP_UnitPriceResource { get; set; }
	}
}
