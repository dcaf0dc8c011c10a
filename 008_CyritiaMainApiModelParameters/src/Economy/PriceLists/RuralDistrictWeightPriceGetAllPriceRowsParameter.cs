namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a ruralDistrictWeightPriceGetAllPriceRows parameter.
	/// </summary>
	public class RuralDistrictWeightPriceGetAllPriceRowsParameter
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
		/// Represents the PRW_Scale.
		/// </summary>
		public bool PRW_Scale { get; set; }
	}
}
