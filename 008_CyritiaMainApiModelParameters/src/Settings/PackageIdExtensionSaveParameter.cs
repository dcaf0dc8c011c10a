using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Carries the whole package id extension to store; scope comes from the model.
	/// </summary>
	public class PackageIdExtensionSaveParameter
	{
		public PackageIdExtension mod { get; set; }
	}
}
