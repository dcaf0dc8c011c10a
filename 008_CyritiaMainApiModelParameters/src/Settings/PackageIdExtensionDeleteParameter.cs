namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Deletes one package id extension.
	/// </summary>
	public class PackageIdExtensionDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int PIE_Id { get; set; }
	}
}
