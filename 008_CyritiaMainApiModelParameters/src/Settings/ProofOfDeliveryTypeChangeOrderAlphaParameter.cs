namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Re-sorts all proof of delivery types by name; falling true gives descending order.
	/// </summary>
	public class ProofOfDeliveryTypeChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public bool falling { get; set; }
	}
}
