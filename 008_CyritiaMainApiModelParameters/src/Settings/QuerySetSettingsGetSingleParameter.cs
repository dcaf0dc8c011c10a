namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Fetches one query set settings by its id.
	/// </summary>
	public class QuerySetSettingsGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int QUS_Id { get; set; }
	}
}
