namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a tariffSave parameter.
	/// </summary>
	public class TariffSaveParameter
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
		/// Represents the TCO_Id.
		/// </summary>
		public int TCO_Id { get; set; }
		/// <summary>
		/// Represents the TAR_Name.
		/// </summary>
		public string TAR_Name { get; set; }
		/// <summary>
		/// Represents the TAR_Code.
		/// </summary>
		public string TAR_Code { get; set; }
		/// <summary>
		/// Represents the TAR_Descr.
		/// </summary>
		public string TAR_Descr { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
	}
}
