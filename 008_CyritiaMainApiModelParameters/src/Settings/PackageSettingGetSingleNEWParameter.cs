/*
 * Carries the OFF_Id scope and PGS_Id to request one package setting.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class PackageSettingGetSingleNEWParameter
	{
		public int OFF_Id { get; set; }
		public int PGS_Id { get; set; }
	}
}
