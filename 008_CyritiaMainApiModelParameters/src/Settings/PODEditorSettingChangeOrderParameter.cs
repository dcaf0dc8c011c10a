namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Moves one pod editor setting one step up or down in the sort order.
	/// </summary>
	public class PODEditorSettingChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int PSE_Id { get; set; }
		public bool Up { get; set; }
	}
}
