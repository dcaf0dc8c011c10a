namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks whether one query setting may be deleted; changes nothing.
	/// </summary>
	public class QuerySettingCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int QUE_Id { get; set; }
	}
}
