namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// activeOnly true leaves inactive proof of delivery types out of the result.
	/// </summary>
	public class ProofOfDeliveryTypeSearchParameter
	{
		public int OFF_Id { get; set; }
		public bool activeOnly { get; set; }
	}
}
