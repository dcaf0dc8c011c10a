namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Switches one pod setting active or inactive.
	/// </summary>
	public class PODSettingSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int POS_Id { get; set; }
		public bool POS_Active { get; set; }
	}
}
