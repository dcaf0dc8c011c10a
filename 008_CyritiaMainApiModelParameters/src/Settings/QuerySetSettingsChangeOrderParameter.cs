namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Moves one query set settings one step up or down in the sort order.
	/// </summary>
	public class QuerySetSettingsChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int QUS_Id { get; set; }
		public bool Up { get; set; }
	}
}
