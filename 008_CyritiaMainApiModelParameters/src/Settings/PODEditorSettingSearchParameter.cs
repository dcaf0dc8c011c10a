namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// activeOnly true leaves inactive pod editor settings out of the result.
	/// </summary>
	public class PODEditorSettingSearchParameter
	{
		public int OFF_Id { get; set; }
		public bool activeOnly { get; set; }
	}
}
