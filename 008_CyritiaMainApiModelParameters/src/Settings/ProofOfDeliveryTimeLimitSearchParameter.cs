namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// activeOnly true leaves inactive proof of delivery time limits out of the result.
	/// </summary>
	public class ProofOfDeliveryTimeLimitSearchParameter
	{
		public int OFF_Id { get; set; }
		public bool activeOnly { get; set; }
	}
}
