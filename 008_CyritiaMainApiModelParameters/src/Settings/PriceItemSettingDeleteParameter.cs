namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Deletes one price item setting.
	/// </summary>
	public class PriceItemSettingDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int PIS_Id { get; set; }
	}
}
