namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Switches one proof of delivery type active or inactive.
	/// </summary>
	public class ProofOfDeliveryTypeSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int POT_Id { get; set; }
		public bool POT_Active { get; set; }
	}
}
