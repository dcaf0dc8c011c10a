namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Fetches one proof of delivery type by its id.
	/// </summary>
	public class ProofOfDeliveryTypeGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int POT_Id { get; set; }
	}
}
