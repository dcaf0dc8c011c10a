namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks for a blank proof of delivery type prepared for the OFF_Id scope.
	/// </summary>
	public class ProofOfDeliveryTypeGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
