namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a ruralDistrictChangeOrderAlpha parameter.
	/// </summary>
	public class RuralDistrictChangeOrderAlphaParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the ItemId.
		/// </summary>
		public int ItemId { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
		public Boolean falling { get; set; }
	}
}
