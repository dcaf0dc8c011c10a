namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a weightKilometerPriceSave parameter.
	/// </summary>
	public class WeightKilometerPriceSaveParameter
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
		/// Represents the Scale.
		/// </summary>
		public bool Scale { get; set; }
		/// <summary>
		/// Represents the PWP_Price.
		/// </summary>
		public decimal? PWP_Price { get; set; }
		/// <summary>
		/// Represents the PWP_PriceResource.
		/// </summary>
		public decimal? PWP_PriceResource { get; set; }
		/// <summary>
		/// Represents the PWP_Weight.
		/// </summary>
		public decimal PWP_Weight { get; set; }
		/// <summary>
		/// Represents the PWP_distance.
		/// </summary>
		public decimal PWP_distance { get; set; }
	}
}
