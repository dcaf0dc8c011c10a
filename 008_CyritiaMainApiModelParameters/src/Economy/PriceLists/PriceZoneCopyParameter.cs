namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a priceZoneCopy parameter.
	/// </summary>
	public class PriceZoneCopyParameter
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
		/// Represents the PZC_Id_To.
		/// </summary>
		public int PZC_Id_To { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
	}
}
