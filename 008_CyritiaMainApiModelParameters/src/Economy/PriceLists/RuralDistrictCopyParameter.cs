namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a ruralDistrictCopy parameter.
	/// </summary>
	public class RuralDistrictCopyParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the RDI_Id.
		/// </summary>
		public int RDI_Id { get; set; }
		/// <summary>
		/// Represents the SEL_Id_To.
		/// </summary>
		public int SEL_Id_To { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
	}
}
