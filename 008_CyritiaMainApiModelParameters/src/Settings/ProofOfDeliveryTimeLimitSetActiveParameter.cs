namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Switches one proof of delivery time limit active or inactive.
	/// </summary>
	public class ProofOfDeliveryTimeLimitSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int PTL_Id { get; set; }
		public bool PTL_Active { get; set; }
	}
}
