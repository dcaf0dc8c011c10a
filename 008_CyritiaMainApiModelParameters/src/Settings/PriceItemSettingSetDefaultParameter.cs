namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Makes one price item setting the default.
	/// </summary>
	public class PriceItemSettingSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int PIS_Id { get; set; }
	}
}
