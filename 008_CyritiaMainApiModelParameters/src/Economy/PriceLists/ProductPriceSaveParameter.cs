namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a productPriceSave parameter.
	/// </summary>
	public class ProductPriceSaveParameter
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
		/// Represents the PRO_Id.
		/// </summary>
		public int PRO_Id { get; set; }
		/// <summary>
		/// Represents the PPR_Quantity.
		/// </summary>
		public int PPR_Quantity { get; set; }
		/// <summary>
		/// Represents the PPR_Scale.
		/// </summary>
		public bool PPR_Scale { get; set; }
		/// <summary>
		/// Represents the PPR_Price.
		/// </summary>
		public decimal? PPR_Price { get; set; }
	}
}
