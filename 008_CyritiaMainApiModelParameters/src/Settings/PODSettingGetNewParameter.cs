namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks for a blank pod setting prepared for the OFF_Id scope.
	/// </summary>
	public class PODSettingGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
