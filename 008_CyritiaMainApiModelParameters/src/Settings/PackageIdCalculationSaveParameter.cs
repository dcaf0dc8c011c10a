using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Carries the whole package id calculation to store; scope comes from the model.
	/// </summary>
	public class PackageIdCalculationSaveParameter
	{
		public PackageIdCalculation mod { get; set; }
	}
}
