namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a productPriceGetAllProducts parameter.
	/// </summary>
	public class ProductPriceGetAllProductsParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the PCO_Id.
		/// </summary>
		public int PCO_Id { get; set; }
	}
}
