namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks whether one pod editor setting may be deleted; changes nothing.
	/// </summary>
	public class PODEditorSettingCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int PSE_Id { get; set; }
	}
}
