namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// activeOnly true leaves inactive order combination types out of the result.
	/// </summary>
	public class OrderCombinationTypeSearchParameter
	{
		public int OFF_Id { get; set; }
		public bool activeOnly { get; set; }
	}
}
