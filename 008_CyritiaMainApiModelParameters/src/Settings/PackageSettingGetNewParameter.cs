namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks for a blank package setting prepared for the OFF_Id scope.
	/// </summary>
	public class PackageSettingGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
