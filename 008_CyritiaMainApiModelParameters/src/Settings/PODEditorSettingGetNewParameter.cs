namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks for a blank pod editor setting prepared for the OFF_Id scope.
	/// </summary>
	public class PODEditorSettingGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
