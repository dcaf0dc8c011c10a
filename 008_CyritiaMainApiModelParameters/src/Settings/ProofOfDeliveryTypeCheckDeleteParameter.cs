namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks whether one proof of delivery type may be deleted; changes nothing.
	/// </summary>
	public class ProofOfDeliveryTypeCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int POT_Id { get; set; }
	}
}
