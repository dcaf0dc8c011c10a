namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Fetches one package id calculation by its id.
	/// </summary>
	public class PackageIdCalculationGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int PCA_Id { get; set; }
	}
}
