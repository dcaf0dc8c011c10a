namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a tariffCollectionSave parameter.
	/// </summary>
	public class TariffCollectionSaveParameter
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
		/// Represents the SEL_Id.
		/// </summary>
		public int SEL_Id { get; set; }
		/// <summary>
		/// Represents the TCO_Name.
		/// </summary>
		public string TCO_Name { get; set; }
		/// <summary>
		/// Represents the TCO_Descr.
		/// </summary>
		public string TCO_Descr { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
	}
}
