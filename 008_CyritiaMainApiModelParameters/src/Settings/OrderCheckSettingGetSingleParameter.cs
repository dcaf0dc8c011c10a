namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Fetches one order check setting by its id.
	/// </summary>
	public class OrderCheckSettingGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int OCS_Id { get; set; }
	}
}
