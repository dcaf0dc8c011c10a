namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Makes one query setting the default.
	/// </summary>
	public class QuerySettingSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int QUE_Id { get; set; }
	}
}
