namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Re-sorts all pod editor settings by name; falling true gives descending order.
	/// </summary>
	public class PODEditorSettingChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public bool falling { get; set; }
	}
}
