namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks whether one package setting may be deleted; changes nothing.
	/// </summary>
	public class PackageSettingCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int PGS_Id { get; set; }
	}
}
