namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Deletes one query setting.
	/// </summary>
	public class QuerySettingDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int QUE_Id { get; set; }
	}
}
