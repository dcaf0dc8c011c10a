namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a tariffWeightPriceDelete parameter.
	/// </summary>
	public class TariffWeightPriceDeleteParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the PTA_Id.
		/// </summary>
		public int PTA_Id { get; set; }
	}
}
