namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Switches one package id calculation active or inactive.
	/// </summary>
	public class PackageIdCalculationSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int PCA_Id { get; set; }
		public bool PCA_Active { get; set; }
	}
}
