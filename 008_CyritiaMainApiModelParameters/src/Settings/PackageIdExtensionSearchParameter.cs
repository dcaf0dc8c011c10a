namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// activeOnly true leaves inactive package id extensions out of the result.
	/// </summary>
	public class PackageIdExtensionSearchParameter
	{
		public int OFF_Id { get; set; }
		public bool activeOnly { get; set; }
	}
}
