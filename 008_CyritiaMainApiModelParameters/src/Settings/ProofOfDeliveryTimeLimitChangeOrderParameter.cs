namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Moves one proof of delivery time limit one step up or down in the sort order.
	/// </summary>
	public class ProofOfDeliveryTimeLimitChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int PTL_Id { get; set; }
		public bool Up { get; set; }
	}
}
