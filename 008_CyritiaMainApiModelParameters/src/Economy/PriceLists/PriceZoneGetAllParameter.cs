namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a priceZoneGetAll parameter.
	/// </summary>
	public class PriceZoneGetAllParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the PZC_Id.
		/// </summary>
		public int PZC_Id { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
	}
}
