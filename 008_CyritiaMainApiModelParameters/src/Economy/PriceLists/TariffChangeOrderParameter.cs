namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a tariffChangeOrder parameter.
	/// </summary>
	public class TariffChangeOrderParameter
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
		/// Represents the up.
		/// </summary>
		public bool up { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
	}
}
