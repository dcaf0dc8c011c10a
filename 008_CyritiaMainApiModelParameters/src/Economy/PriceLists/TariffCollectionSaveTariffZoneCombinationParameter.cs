namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a tariffCollectionSaveTariffZoneCombination parameter.
	/// </summary>
	public class TariffCollectionSaveTariffZoneCombinationParameter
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
		/// Represents the PZO_Id_From.
		/// </summary>
		public int PZO_Id_From { get; set; }
		/// <summary>
		/// Represents the PZO_Id_To.
		/// </summary>
		public int PZO_Id_To { get; set; }
		/// <summary>
		/// Represents the TAR_Id.
		/// </summary>
		public int TAR_Id { get; set; }
		/// <summary>
		/// Represents the ParentId_Transport.
		/// </summary>
		public int ParentId_Transport { get; set; }
	}
}
