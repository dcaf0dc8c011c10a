namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Moves one package id extension one step up or down in the sort order.
	/// </summary>
	public class PackageIdExtensionChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int PIE_Id { get; set; }
		public bool Up { get; set; }
	}
}
