namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Switches one package id extension active or inactive.
	/// </summary>
	public class PackageIdExtensionSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int PIE_Id { get; set; }
		public bool PIE_Active { get; set; }
	}
}
