namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Fetches one query setting by its id.
	/// </summary>
	public class QuerySettingGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int QUE_Id { get; set; }
	}
}
