namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a ruralDistrictPriceSave parameter.
	/// </summary>
	public class RuralDistrictPriceSaveParameter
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
		/// Represents the RDI_Id.
		/// </summary>
		public int RDI_Id { get; set; }
		/// <summary>
		/// Represents the PRP_PriceFactor.
		/// </summary>
		public object PRP_PriceFactor { get; set; }
	}
}
