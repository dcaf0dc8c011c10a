namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Fetches one pod setting by its id.
	/// </summary>
	public class PODSettingGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int POS_Id { get; set; }
	}
}
