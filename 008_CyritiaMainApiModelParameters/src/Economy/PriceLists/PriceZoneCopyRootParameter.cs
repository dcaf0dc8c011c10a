namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a priceZoneCopyRoot parameter.
	/// </summary>
	public class PriceZoneCopyRootParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the PZC_Id_From.
		/// </summary>
		public int PZC_Id_From { get; set; }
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
