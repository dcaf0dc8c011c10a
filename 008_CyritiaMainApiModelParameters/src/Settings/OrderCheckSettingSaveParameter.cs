using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Carries the whole order check setting to store; scope comes from the model.
	/// </summary>
	public class OrderCheckSettingSaveParameter
	{
		public OrderCheckSetting mod { get; set; }
	}
}
