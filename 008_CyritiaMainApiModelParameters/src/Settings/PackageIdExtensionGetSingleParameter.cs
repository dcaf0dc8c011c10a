namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Fetches one package id extension by its id.
	/// </summary>
	public class PackageIdExtensionGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int PIE_Id { get; set; }
	}
}
