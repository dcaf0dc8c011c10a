namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a priceZoneChangeOrder parameter.
	/// </summary>
	public class PriceZoneChangeOrderParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the PZO_Id.
		/// </summary>
		public int PZO_Id { get; set; }
		/// <summary>
		/// Represents the up.
		/// </summary>
		public bool Up { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
	}
}
