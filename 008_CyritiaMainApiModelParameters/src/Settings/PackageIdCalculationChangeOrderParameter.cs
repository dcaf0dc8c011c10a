namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Moves one package id calculation one step up or down in the sort order.
	/// </summary>
	public class PackageIdCalculationChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int PCA_Id { get; set; }
		public bool Up { get; set; }
	}
}
