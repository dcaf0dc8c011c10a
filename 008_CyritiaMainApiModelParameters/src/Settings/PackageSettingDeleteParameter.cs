namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Deletes one package setting.
	/// </summary>
	public class PackageSettingDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int PGS_Id { get; set; }
	}
}
