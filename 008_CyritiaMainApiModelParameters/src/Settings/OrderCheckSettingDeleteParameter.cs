namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Deletes one order check setting.
	/// </summary>
	public class OrderCheckSettingDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int OCS_Id { get; set; }
	}
}
