namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Makes one order check setting the default.
	/// </summary>
	public class OrderCheckSettingSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int OCS_Id { get; set; }
	}
}
