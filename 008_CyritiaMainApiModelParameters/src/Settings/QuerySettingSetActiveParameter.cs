namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Switches one query setting active or inactive.
	/// </summary>
	public class QuerySettingSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int QUE_Id { get; set; }
		public bool QUE_Active { get; set; }
	}
}
