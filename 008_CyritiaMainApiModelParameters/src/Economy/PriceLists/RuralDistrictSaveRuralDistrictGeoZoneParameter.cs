namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a ruralDistrictSaveRuralDistrictGeoZone parameter.
	/// </summary>
	public class RuralDistrictSaveRuralDistrictGeoZoneParameter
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
		/// Represents the GZO_Id.
		/// </summary>
		public int GZO_Id { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
	}
}
