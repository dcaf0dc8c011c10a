namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks whether one price item setting may be deleted; changes nothing.
	/// </summary>
	public class PriceItemSettingCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int PIS_Id { get; set; }
	}
}
