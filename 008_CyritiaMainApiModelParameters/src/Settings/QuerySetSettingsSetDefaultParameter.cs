namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Makes one query set settings the default.
	/// </summary>
	public class QuerySetSettingsSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int QUS_Id { get; set; }
	}
}
