namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks whether one query set settings may be deleted; changes nothing.
	/// </summary>
	public class QuerySetSettingsCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int QUS_Id { get; set; }
	}
}
