namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Moves one package setting one step up or down in the sort order.
	/// </summary>
	public class PackageSettingChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int PGS_Id { get; set; }
		public bool Up { get; set; }
	}
}
