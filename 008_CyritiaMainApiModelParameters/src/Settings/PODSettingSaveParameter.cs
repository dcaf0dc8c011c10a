using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Carries the whole pod setting to store; scope comes from the model.
	/// </summary>
	public class PODSettingSaveParameter
	{
		public PodSetting mod { get; set; }
	}
}
