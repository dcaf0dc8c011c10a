namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Re-sorts all package id extensions by name; falling true gives descending order.
	/// </summary>
	public class PackageIdExtensionChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public bool falling { get; set; }
	}
}
