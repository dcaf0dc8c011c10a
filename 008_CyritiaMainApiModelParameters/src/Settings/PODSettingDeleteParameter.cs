namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Deletes one pod setting.
	/// </summary>
	public class PODSettingDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int POS_Id { get; set; }
	}
}
