using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Carries the whole pod editor setting to store; scope comes from the model.
	/// </summary>
	public class PODEditorSettingSaveParameter
	{
		public PodEditorSetting mod { get; set; }
	}
}
