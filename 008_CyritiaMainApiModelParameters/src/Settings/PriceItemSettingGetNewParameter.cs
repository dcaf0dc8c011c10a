namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks for a blank price item setting prepared for the OFF_Id scope.
	/// </summary>
	public class PriceItemSettingGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
