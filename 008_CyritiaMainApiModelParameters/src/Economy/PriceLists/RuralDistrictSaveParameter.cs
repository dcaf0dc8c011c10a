namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a ruralDistrictSave parameter.
	/// </summary>
	public class RuralDistrictSaveParameter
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
		/// Represents the RDI_Name.
		/// </summary>
		public string RDI_Name { get; set; }
		/// <summary>
		/// Represents the RDI_Descr.
		/// </summary>
		public string RDI_Descr { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
		public Cyritia.Main.Model.RuralDistrict mod { get; set; }
	}
}
