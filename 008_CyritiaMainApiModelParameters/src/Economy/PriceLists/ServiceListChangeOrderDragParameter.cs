namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a serviceListChangeOrderDrag parameter.
	/// </summary>
	public class ServiceListChangeOrderDragParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the SEL_Id_Move.
		/// </summary>
		public int SEL_Id_Move { get; set; }
		/// <summary>
		/// Represents the SEL_Id_Target.
		/// </summary>
		public int SEL_Id_Target { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
	}
}
