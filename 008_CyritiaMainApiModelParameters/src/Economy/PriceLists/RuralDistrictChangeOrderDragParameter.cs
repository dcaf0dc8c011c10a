namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a ruralDistrictChangeOrderDrag parameter.
	/// </summary>
	public class RuralDistrictChangeOrderDragParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the moveRDI_Id.
		/// </summary>
		public int moveRDI_Id { get; set; }
		/// <summary>
		/// Represents the targetRDI_Id.
		/// </summary>
		public int targetRDI_Id { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
	}
}
