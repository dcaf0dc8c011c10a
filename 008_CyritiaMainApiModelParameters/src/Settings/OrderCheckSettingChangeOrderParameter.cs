namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Moves one order check setting one step up or down in the sort order.
	/// </summary>
	public class OrderCheckSettingChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int OCS_Id { get; set; }
		public bool Up { get; set; }
	}
}
