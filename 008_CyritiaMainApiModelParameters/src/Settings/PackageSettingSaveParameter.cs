using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Carries the whole package setting to store; scope comes from the model.
	/// </summary>
	public class PackageSettingSaveParameter
	{
		public PackageSetting mod { get; set; }
	}
}
