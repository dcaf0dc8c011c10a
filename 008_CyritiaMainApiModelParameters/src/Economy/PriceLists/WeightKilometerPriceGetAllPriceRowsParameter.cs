namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a weightKilometerPriceGetAllPriceRows parameter.
	/// </summary>
	public class WeightKilometerPriceGetAllPriceRowsParameter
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
		/// Represents the PWP_Distance.
		/// </summary>
		public decimal PWP_Distance { get; set; }
	}
}
