namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Fetches one pod editor setting by its id.
	/// </summary>
	public class PODEditorSettingGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int PSE_Id { get; set; }
	}
}
