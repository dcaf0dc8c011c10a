namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Moves one price item setting one step up or down in the sort order.
	/// </summary>
	public class PriceItemSettingChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int PIS_Id { get; set; }
		public bool Up { get; set; }
	}
}
