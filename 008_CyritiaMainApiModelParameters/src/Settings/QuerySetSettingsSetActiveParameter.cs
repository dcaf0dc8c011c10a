namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Switches one query set settings active or inactive.
	/// </summary>
	public class QuerySetSettingsSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int QUS_Id { get; set; }
		public bool QUS_Active { get; set; }
	}
}
