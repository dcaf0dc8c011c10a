namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks for a blank query set settings prepared for the OFF_Id scope.
	/// </summary>
	public class QuerySetSettingsGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
