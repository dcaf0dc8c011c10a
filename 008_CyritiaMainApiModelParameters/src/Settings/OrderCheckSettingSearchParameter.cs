namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// activeOnly true leaves inactive order check settings out of the result.
	/// </summary>
	public class OrderCheckSettingSearchParameter
	{
		public int OFF_Id { get; set; }
		public int OCY_Id { get; set; }
		public bool activeOnly { get; set; }
	}
}
