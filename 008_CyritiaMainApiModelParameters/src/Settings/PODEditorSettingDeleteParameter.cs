namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Deletes one pod editor setting.
	/// </summary>
	public class PODEditorSettingDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int PSE_Id { get; set; }
	}
}
