namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Deletes one package id calculation.
	/// </summary>
	public class PackageIdCalculationDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int PCA_Id { get; set; }
	}
}
