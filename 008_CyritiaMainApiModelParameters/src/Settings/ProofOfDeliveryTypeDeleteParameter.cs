namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Deletes one proof of delivery type.
	/// </summary>
	public class ProofOfDeliveryTypeDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int POT_Id { get; set; }
	}
}
