namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Makes one pod editor setting the default.
	/// </summary>
	public class PODEditorSettingSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int PSE_Id { get; set; }
	}
}
