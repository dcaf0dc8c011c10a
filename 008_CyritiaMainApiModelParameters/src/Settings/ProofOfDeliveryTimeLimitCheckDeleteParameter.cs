namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks whether one proof of delivery time limit may be deleted; changes nothing.
	/// </summary>
	public class ProofOfDeliveryTimeLimitCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int PTL_Id { get; set; }
	}
}
