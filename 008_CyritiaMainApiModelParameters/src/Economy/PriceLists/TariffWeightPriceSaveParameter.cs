namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a tariffWeightPriceSave parameter.
	/// </summary>
	public class TariffWeightPriceSaveParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the PTA_Id.
		/// </summary>
		public int PTA_Id { get; set; }
		/// <summary>
		/// Represents the PCC_Id.
		/// </summary>
		public int PCC_Id { get; set; }
		/// <summary>
		/// Represents the PVT_Id.
		/// </summary>
		public int PVT_Id { get; set; }
		/// <summary>
		/// Represents the TAR_Id.
		/// </summary>
		public int TAR_Id { get; set; }
		/// <summary>
		/// Represents the PTA_Weight.
		/// </summary>
		public decimal PTA_Weight { get; set; }
		/// <summary>
		/// Represents the PTA_Scale.
		/// </summary>
		public bool PTA_Scale { get; set; }
		/// <summary>
		/// Represents the PTA_Price.
		/// </summary>
		public decimal? PTA_Price { get; set; }
	}
}
