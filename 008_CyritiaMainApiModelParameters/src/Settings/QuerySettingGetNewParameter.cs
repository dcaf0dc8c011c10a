namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks for a blank query setting prepared for the OFF_Id scope.
	/// </summary>
	public class QuerySettingGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
