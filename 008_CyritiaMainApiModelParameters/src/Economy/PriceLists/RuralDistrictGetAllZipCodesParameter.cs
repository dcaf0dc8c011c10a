namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a ruralDistrictGetAllZipCodes parameter.
	/// </summary>
	public class RuralDistrictGetAllZipCodesParameter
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
		/// Represents the SEL_Id.
		/// </summary>
		public int SEL_Id { get; set; }
		/// <summary>
		/// Represents the COU_Id.
		/// </summary>
		public int COU_Id { get; set; }
		/// <summary>
		/// Represents the KeyWord.
		/// </summary>
		public string KeyWord { get; set; }
		/// <summary>
		/// Represents the SearchMode.
		/// </summary>
		public string SearchMode { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
	}
}
