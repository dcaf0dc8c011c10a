namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a staticPriceSave parameter.
	/// </summary>
	public class StaticPriceSaveParameter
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
		/// Represents the PFP_Price.
		/// </summary>
		public decimal PFP_Price { get; set; }
		/// <summary>
		/// Represents the PFP_PriceResource.
		/// </summary>
		public decimal? PFP_PriceResource { get; set; }
	}
}
