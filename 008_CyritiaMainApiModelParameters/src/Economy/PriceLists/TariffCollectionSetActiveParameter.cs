namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a tariffCollectionSetActive parameter.
	/// </summary>
	public class TariffCollectionSetActiveParameter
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
		/// Represents the TCO_Active.
		/// </summary>
		public bool TCO_Active { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
	}
}
