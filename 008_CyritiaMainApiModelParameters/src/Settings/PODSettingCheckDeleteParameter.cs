namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks whether one pod setting may be deleted; changes nothing.
	/// </summary>
	public class PODSettingCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int POS_Id { get; set; }
	}
}
