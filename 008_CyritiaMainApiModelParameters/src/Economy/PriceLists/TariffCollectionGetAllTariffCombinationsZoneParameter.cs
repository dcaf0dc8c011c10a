namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a tariffCollectionGetAllTariffCombinationsZone parameter.
	/// </summary>
	public class TariffCollectionGetAllTariffCombinationsZoneParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the TCO_Id.
		/// </summary>
		public int TCO_Id { get; set; }
		/// <summary>
		/// Represents the PZC_Id.
		/// </summary>
		public int PZC_Id { get; set; }
		/// <summary>
		/// Represents the PZO_Id_From.
		/// </summary>
		public int PZO_Id_From { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
	}
}
