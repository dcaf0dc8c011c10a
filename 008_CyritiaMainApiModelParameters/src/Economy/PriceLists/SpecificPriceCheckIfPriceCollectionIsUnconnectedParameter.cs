namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	/// <summary>
	/// Represents a specificPriceCheckIfPriceCollectionIsUnconnected parameter.
	/// </summary>
	public class SpecificPriceCheckIfPriceCollectionIsUnconnectedParameter
	{
		/// <summary>
		/// Represents the OFF_Id.
		/// </summary>
		public int OFF_Id { get; set; }
		/// <summary>
		/// Represents the PCC_Id.
		/// </summary>
		public int PCC_Id { get; set; }
	}
}
