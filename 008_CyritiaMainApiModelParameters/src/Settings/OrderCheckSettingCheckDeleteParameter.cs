namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks whether one order check setting may be deleted; changes nothing.
	/// </summary>
	public class OrderCheckSettingCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int OCS_Id { get; set; }
	}
}
