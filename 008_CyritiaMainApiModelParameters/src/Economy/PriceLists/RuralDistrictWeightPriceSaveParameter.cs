namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a ruralDistrictWeightPriceSave parameter.
	/// </summary>
	public class RuralDistrictWeightPriceSaveParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the PRW_Id.
		/// </summary>
		public int PRW_Id { get; set; }
		/// <summary>
		/// Represents the PCC_Id.
		/// </summary>
		public int PCC_Id { get; set; }
		/// <summary>
		/// Represents the RDI_Id.
		/// </summary>
		public int RDI_Id { get; set; }
		/// <summary>
		/// Represents the PRW_Weight.
		/// </summary>
		public decimal PRW_Weight { get; set; }
		/// <summary>
		/// Represents the PRW_Scale.
		/// </summary>
		public bool PRW_Scale { get; set; }
		/// <summary>
		/// Represents the PRW_Price.
		/// </summary>
		public decimal? PRW_Price { get; set; }
	}
}
