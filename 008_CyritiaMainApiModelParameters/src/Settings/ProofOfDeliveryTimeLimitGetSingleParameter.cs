namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Fetches one proof of delivery time limit by its id.
	/// </summary>
	public class ProofOfDeliveryTimeLimitGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int PTL_Id { get; set; }
	}
}
