namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a ruralDistrictWeightPriceDelete parameter.
	/// </summary>
	public class RuralDistrictWeightPriceDeleteParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the PRW_Id.
		/// </summary>
		public int PRW_Id { get; set; }
	}
}
