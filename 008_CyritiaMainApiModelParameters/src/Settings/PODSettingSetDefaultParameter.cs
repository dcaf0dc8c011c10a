namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Makes one pod setting the default.
	/// </summary>
	public class PODSettingSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int POS_Id { get; set; }
	}
}
