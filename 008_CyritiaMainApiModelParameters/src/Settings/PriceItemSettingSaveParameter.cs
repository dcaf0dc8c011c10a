using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Carries the whole price item setting to store; scope comes from the model.
	/// </summary>
	public class PriceItemSettingSaveParameter
	{
		public PriceItemSetting mod { get; set; }
	}
}
