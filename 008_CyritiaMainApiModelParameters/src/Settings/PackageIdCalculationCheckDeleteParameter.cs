namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks whether one package id calculation may be deleted; changes nothing.
	/// </summary>
	public class PackageIdCalculationCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int PCA_Id { get; set; }
	}
}
