namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a productPriceDelete parameter.
	/// </summary>
	public class ProductPriceDeleteParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the PPR_Id.
		/// </summary>
		public int PPR_Id { get; set; }
	}
}
