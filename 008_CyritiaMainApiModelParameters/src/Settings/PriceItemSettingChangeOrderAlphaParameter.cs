namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Re-sorts all price item settings by name; falling true gives descending order.
	/// </summary>
	public class PriceItemSettingChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public bool falling { get; set; }
	}
}
