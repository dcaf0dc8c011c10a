namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks for a blank proof of delivery time limit prepared for the OFF_Id scope.
	/// </summary>
	public class ProofOfDeliveryTimeLimitGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
