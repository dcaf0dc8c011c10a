namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a zonePriceSave parameter.
	/// </summary>
	public class ZonePriceSaveParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the PCC_Id.
		/// </summary>
		public int PCC_Id { get; set; }
		/// <summary>
		/// Represents the PVT_Id.
		/// </summary>
		public int PVT_Id { get; set; }
		/// <summary>
		/// Represents the PZO_Id_From.
		/// </summary>
		public int PZO_Id_From { get; set; }
		/// <summary>
		/// Represents the PZO_Id_To.
		/// </summary>
		public int PZO_Id_To { get; set; }
		/// <summary>
		/// Represents the PZP_Price.
		/// </summary>
		public object PZP_Price { get; set; }
	}
}
