namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Deletes one query set settings.
	/// </summary>
	public class QuerySetSettingsDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int QUS_Id { get; set; }
	}
}
