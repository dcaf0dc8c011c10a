namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks whether one package id extension may be deleted; changes nothing.
	/// </summary>
	public class PackageIdExtensionCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int PIE_Id { get; set; }
	}
}
