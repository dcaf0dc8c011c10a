namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Moves one proof of delivery type one step up or down in the sort order.
	/// </summary>
	public class ProofOfDeliveryTypeChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int POT_Id { get; set; }
		public bool Up { get; set; }
	}
}
