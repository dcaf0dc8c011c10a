namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Re-sorts all proof of delivery time limits by name; falling true gives descending order.
	/// </summary>
	public class ProofOfDeliveryTimeLimitChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public bool falling { get; set; }
	}
}
