namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Switches one price item setting active or inactive.
	/// </summary>
	public class PriceItemSettingSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int PIS_Id { get; set; }
		public bool PIS_Active { get; set; }
	}
}
