namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Switches one package setting active or inactive.
	/// </summary>
	public class PackageSettingSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int PGS_Id { get; set; }
		public bool PGS_Active { get; set; }
	}
}
