namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Makes one package setting the default.
	/// </summary>
	public class PackageSettingSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int PGS_Id { get; set; }
	}
}
