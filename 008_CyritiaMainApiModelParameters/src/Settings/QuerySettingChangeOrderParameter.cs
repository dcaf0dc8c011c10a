namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Moves one query setting one step up or down in the sort order.
	/// </summary>
	public class QuerySettingChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int QUE_Id { get; set; }
		public bool Up { get; set; }
	}
}
