namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks for a blank package id calculation prepared for the OFF_Id scope.
	/// </summary>
	public class PackageIdCalculationGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
