namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Makes one proof of delivery type the default.
	/// </summary>
	public class ProofOfDeliveryTypeSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int POT_Id { get; set; }
	}
}
