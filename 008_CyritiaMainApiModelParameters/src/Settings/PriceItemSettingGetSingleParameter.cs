namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Fetches one price item setting by its id.
	/// </summary>
	public class PriceItemSettingGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int PIS_Id { get; set; }
	}
}
