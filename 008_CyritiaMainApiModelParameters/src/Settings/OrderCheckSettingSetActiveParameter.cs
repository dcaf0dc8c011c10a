namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Switches one order check setting active or inactive.
	/// </summary>
	public class OrderCheckSettingSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int OCS_Id { get; set; }
		public bool OCS_Active { get; set; }
	}
}
