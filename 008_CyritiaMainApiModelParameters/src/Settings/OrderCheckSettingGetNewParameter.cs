namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks for a blank order check setting prepared for the OFF_Id scope.
	/// </summary>
	public class OrderCheckSettingGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
