namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Deletes one proof of delivery time limit.
	/// </summary>
	public class ProofOfDeliveryTimeLimitDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int PTL_Id { get; set; }
	}
}
