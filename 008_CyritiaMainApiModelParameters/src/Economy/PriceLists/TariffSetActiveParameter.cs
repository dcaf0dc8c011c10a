namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a tariffSetActive parameter.
	/// </summary>
	public class TariffSetActiveParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the TAR_Id.
		/// </summary>
		public int TAR_Id { get; set; }
		/// <summary>
		/// Represents the TAR_Active.
		/// </summary>
		public bool TAR_Active { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
	}
}
