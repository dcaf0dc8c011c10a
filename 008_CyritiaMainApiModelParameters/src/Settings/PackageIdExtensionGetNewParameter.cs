namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks for a blank package id extension prepared for the OFF_Id scope.
	/// </summary>
	public class PackageIdExtensionGetNewParameter
	{
		public int OFF_Id { get; set; }
	}
}
