namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Switches one pod editor setting active or inactive.
	/// </summary>
	public class PODEditorSettingSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int PSE_Id { get; set; }
		public bool PSE_Active { get; set; }
	}
}
