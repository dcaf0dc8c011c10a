namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a specificPriceSave parameter.
	/// </summary>
	public class SpecificPriceSaveParameter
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
		/// Represents the HUB_Id.
		/// </summary>
		public int HUB_Id { get; set; }
		/// <summary>
		/// Represents the PSP_Price.
		/// </summary>
		public object PSP_Price { get; set; }
	}
}
