namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Makes one proof of delivery time limit the default.
	/// </summary>
	public class ProofOfDeliveryTimeLimitSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int PTL_Id { get; set; }
	}
}
