namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Re-sorts all query set settings by name; falling true gives descending order.
	/// </summary>
	public class QuerySetSettingsChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public bool falling { get; set; }
	}
}
