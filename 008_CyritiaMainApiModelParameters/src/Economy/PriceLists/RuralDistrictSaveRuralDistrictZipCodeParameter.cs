namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a ruralDistrictSaveRuralDistrictZipCode parameter.
	/// </summary>
	public class RuralDistrictSaveRuralDistrictZipCodeParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the RDI_Id.
		/// </summary>
		public int RDI_Id { get; set; }
		/// <summary>
		/// Represents the COU_Id.
		/// </summary>
		public int COU_Id { get; set; }
		/// <summary>
		/// Represents the zipCode.
		/// </summary>
		public string zipCode { get; set; }
		/// <summary>
		/// Represents the zipCity.
		/// </summary>
		public string zipCity { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
	}
}
