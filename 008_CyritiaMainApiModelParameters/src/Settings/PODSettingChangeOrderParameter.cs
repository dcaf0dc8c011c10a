namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Moves one pod setting one step up or down in the sort order.
	/// </summary>
	public class PODSettingChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int POS_Id { get; set; }
		public bool Up { get; set; }
	}
}
